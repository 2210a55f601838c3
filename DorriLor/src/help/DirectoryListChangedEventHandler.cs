/*
 * Callback type that receives a string array and returns nothing.
 */
namespace DorriLor.help
{
    public delegate void DirectoryListChangedEventHandler(string[] directoryList);
}
