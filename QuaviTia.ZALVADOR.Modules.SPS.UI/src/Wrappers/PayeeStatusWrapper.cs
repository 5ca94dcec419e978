/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
namespace SPS.UI.Wrappers
{
    public class PayeeStatusWrapper
    {
        public PayeeStatusWrapper()
        {

        }
    }
}
