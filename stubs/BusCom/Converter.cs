// Stand-in for Converter of BusCom, the maker's common library, which is not served. The program
// only creates it.
namespace BusCom
{
    public class Converter
    {
    }
}
