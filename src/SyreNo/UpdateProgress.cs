/*
 * Callback that receives each progress or log message as plain text.
 */
namespace SyreNo
{
    public delegate void UpdateProgress(string message);
}
