// Stand-in for the phone radio's cell locator, which is not here. The program only creates one.
namespace GMap.NET.Locator
{
    public class GsmLocator
    {
    }
}
