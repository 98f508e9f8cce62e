/*
 * Declares an empty public class that has no members or behavior.
 */
namespace DfrLibrary
{
    public class CommonInstance
    {
    }
}
