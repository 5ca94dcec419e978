/*
 * Signature for handlers notified of database exceptions, receiving the sender and a
 * DatabaseExceptionArgs.
 */
namespace BelneLor.Common.Events {
    public delegate void DatabaseExceptionHandler(object sender, DatabaseExceptionArgs args);
}
