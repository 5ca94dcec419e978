namespace Rapid
{
    /// <summary>
    /// A model a service's answer is read into.
    /// </summary>
    public interface IResponse
    {
    }
}
