namespace BelneNor.Models
{
    /// <summary>
    /// Marks the model a tab controller holds, so MainController can hand it out by tab.
    /// </summary>
    public interface IModel
    {
    }
}
