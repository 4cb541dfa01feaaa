/*
 * Declares an empty public model class with no members or behavior.
 */
namespace BridgeServerTest.models
{
    public class BuzzerCall
    {
    }
}
