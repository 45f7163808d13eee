/*
 * Declares an empty PlayTemplate class whose only member is a constructor that does nothing.
 */
namespace OblaTo.PlayEditor.Logic
{
    /// <summary>
    /// Class PlayTemplate
    /// </summary>
    /// <remarks>
    /// The PlayTemplate class provides methods that create PlayTemplates. 
    /// </remarks>
    public class PlayTemplate
    {
        public PlayTemplate()
        {
        }
    }
}
