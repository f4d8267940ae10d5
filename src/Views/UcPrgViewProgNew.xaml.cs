/*
 * Declares a delegate type for handlers that receive progress text.
 */
namespace BelneNor.Views
{
    public delegate void UpdateProgressHandler(string text);
}
