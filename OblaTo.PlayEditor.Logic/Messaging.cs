/*
 * Wraps MessageBox.Show in static helpers that fix the icon for each kind of message: saved
 * notice, information, warning and question. Some overloads also fix the buttons. Each call is
 * modal and blocks the calling thread until the user closes the box. The information helpers
 * return nothing, so the pressed button is lost. The warning and question helpers return the
 * DialogResult so callers can branch on the user's answer.
 */
using System.Windows.Forms;

namespace OblaTo.PlayEditor.Logic
{
    /// <summary>
    /// Class Messaging.
    /// </summary>
    /// <remarks>
    /// The Messaging class provides methods that create Microsoft Windows message boxes. 
    /// </remarks>
    public class Messaging
    {
        /// <summary>
        /// Creates a message box that saved nodes are displayed to the user. The message box has an icon.
        /// </summary>
        /// <param name="windowCaption">
        /// A string containing the caption.
        /// </param>
        /// <param name="itemName">
        /// The name of the saved play.
        /// </param>
        /// <returns>
        /// Nothing is returned.
        /// </returns>
        public static void NodeSaved(string windowCaption, string itemName)
        {
            // The item name goes in front of a fixed suffix, so "Sweep Left" yields "Sweep Left
            // saved successfully."; a null name counts as empty in string concatenation and gives
            // " saved successfully.".
            string message = itemName + " saved successfully.";
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            // The result of Show is thrown away, so this notice cannot ask the user anything.
            MessageBox.Show(message, windowCaption, buttons, icon);
        }

        /// <summary>
        /// Creates a message box that information is displayed to the user. The message box has an 
        /// OK button and an information icon.
        /// </summary>
        /// <param name="windowCaption">
        /// A string containing the window caption.
        /// </param>
        /// <param name="informationText">
        /// A string containing the information text.
        /// </param>
        /// <returns>
        /// Nothing is returned.
        /// </returns>
        public static void GeneralInformation(string windowCaption, string informationText)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            // MessageBox.Show takes the body text first and the caption second, the reverse of
            // this method's parameter order.
            MessageBox.Show(informationText, windowCaption, buttons, icon);
        }

        /// <summary>
        /// Creates a message box that information is displayed to the user. In addition, the 
        /// buttons that appear on the message box can be specified by passing the MessageBoxButtons 
        /// enumeration into the method call. This message box has an information icon.
        /// </summary>
        /// <param name="windowCaption">
        /// A string containing the window caption.
        /// </param>
        /// <param name="informationText">
        /// A string containing the information text.
        /// </param>
        /// <param name="buttons">
        /// One of the MessageBoxButtons enumeration values.
        /// </param>
        /// <returns>
        /// Nothing is returned.
        /// </returns>
        public static void GeneralInformation(string windowCaption, string informationText, MessageBoxButtons buttons)
        {
            MessageBoxIcon icon = MessageBoxIcon.Information;
            // Any button set can be passed, but nothing is returned, so with a choice such as
            // YesNo the caller never learns the answer; use GeneralQuestion or GeneralWarning when
            // the answer matters.
            MessageBox.Show(informationText, windowCaption, buttons, icon);
        }

        /// <summary>
        /// Creates a message box that warning text is displayed to the user. The message box has 
        /// OK and Cancel buttons and a warning icon.
        /// </summary>
        /// <param name="windowCaption">
        /// A string containing the window caption.
        /// </param>
        /// <param name="informationText">
        /// A string containing the warning text.
        /// </param>
        /// <returns>
        /// One of the DialogResult values.
        /// </returns>
        public static DialogResult GeneralWarning(string windowCaption, string informationText)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OKCancel;
            MessageBoxIcon icon = MessageBoxIcon.Warning;
            // With OKCancel the box returns OK when the user confirms, and Cancel when the user
            // presses Cancel, presses Esc or closes the box.
            return MessageBox.Show(informationText, windowCaption, buttons, icon);
        }

        /// <summary>
        /// Creates a message box that warning text is displayed to the user. In addition, the 
        /// buttons that appear on the message box can be specified by passing the MessageBoxButtons 
        /// enumeration into the method call. This message box has a warning icon.
        /// </summary>
        /// <param name="windowCaption">
        /// A string containing the window caption.
        /// </param>
        /// <param name="informationText">
        /// A string containing the warning text.
        /// </param>
        /// <param name="buttons">
        /// One of the MessageBoxButtons enumeration values.
        /// </param>
        /// <returns>
        /// One of the DialogResult values.
        /// </returns>
        public static DialogResult GeneralWarning(string windowCaption, string informationText, 
            MessageBoxButtons buttons)
        {
            MessageBoxIcon icon = MessageBoxIcon.Warning;
            // The buttons decide which DialogResult values can come back; for example YesNoCancel
            // can return Yes, No or Cancel, so callers must handle each value of the set they
            // pass.
            return MessageBox.Show(informationText, windowCaption, buttons, icon);
        }

        /// <summary>
        /// Creates a message box that question text is displayed to the user. The message box has Yes and No 
        /// buttons and a question icon.
        /// </summary>
        /// <param name="windowCaption">
        /// A string containing the window caption.
        /// </param>
        /// <param name="informationText">
        /// A string containing the question text.
        /// </param>
        /// <returns>
        /// One of the DialogResult values.
        /// </returns>
        public static DialogResult GeneralQuestion(string windowCaption, string informationText)
        {
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            MessageBoxIcon icon = MessageBoxIcon.Question;
            // With YesNo the result is DialogResult.Yes or DialogResult.No, so callers can test
            // for Yes and treat the other value as No.
            return MessageBox.Show(informationText, windowCaption, buttons, icon);
        }

        /// <summary>
        /// Creates a message box that question text is displayed to the user. In addition, the 
        /// buttons that appear on the message box can be specified by passing the MessageBoxButtons 
        /// enumeration into the method call. This message box has a question icon.
        /// </summary>
        /// <param name="windowCaption">
        /// A string containing the window caption.
        /// </param>
        /// <param name="informationText">
        /// A string containing the question text.
        /// </param>
        /// <param name="buttons">
        /// One of the MessageBoxButtons enumeration values.
        /// </param>
        /// <returns>
        /// One of the DialogResult values.
        /// </returns>
        public static DialogResult GeneralQuestion(string windowCaption, string informationText,
            MessageBoxButtons buttons)
        {
            MessageBoxIcon icon = MessageBoxIcon.Question;
            // Only the icon is fixed here; which DialogResult values can come back depends on the
            // buttons argument, as in GeneralWarning.
            return MessageBox.Show(informationText, windowCaption, buttons, icon);
        }

    }
}
