namespace BelneNor.Models
{
    /// <summary>
    /// Dialog tags for BatchView windowform
    /// </summary>
    public class DialogTag
    {
        #region PRIVATE_PROPERTIES

        /// <summary>
        /// Tag value
        /// </summary>
        private enumBatchDialogTags mytag;

        /// <summary>
        /// UI text
        /// </summary>
        private string text;

        /// <summary>
        /// UI Tip
        /// </summary>
        private string tip;

        #endregion

        /// <summary>
        /// Constructor initializer
        /// </summary>
        /// <param name="tag">Tag for the control</param>
        /// <param name="txt">UI text for the control</param>
        /// <param name="tp">UI tip for the control</param>
        public DialogTag(enumBatchDialogTags tag, string txt, string tp)
        {
            // Any of these values may be null; the constructor does no checks.
            mytag = tag;
            text = txt;
            tip = tp;
        }

        /// <summary>
        /// Gets or Sets the tag for the control
        /// </summary>
        public enumBatchDialogTags MyTag
        {
            // This tag identifies which dialog control the text and tooltip belong to.
            get
            {
                return mytag;
            }

            set
            {
                mytag = value;
            }
        }

        /// <summary>
        /// Gets or Sets the UI text to be shown on the control
        /// </summary>
        public string Text
        {
            get
            {
                return text;
            }

            set
            {
                // Setting the text here does not update a control that already shows it.
                text = value;
            }
        }

        /// <summary>
        /// Gets or Sets the UI tip to be shown on the control. Will be shown as tooltips
        /// </summary>
        public string ToolTip
        {
            get
            {
                return tip;
            }

            set
            {
                // Setting the tooltip here does not update a control that already shows it.
                tip = value;
            }
        }
    }
}
