/*
 * A context-menu entry that holds its display text, a selected flag and a tag of type T. Setting
 * IsSelected to a new value raises SelectionChanged with the tag, so listeners learn which entry
 * changed. ToString returns the text, so list and menu controls show it.
 */
namespace BelneNor.Models
{
    /// <summary>
    /// Option class for Options in Context menu for both WPF and Winform
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Options<T>
    {
        public delegate void MySelectionChanged(T mytag);
        public event MySelectionChanged SelectionChanged;

        /// <summary>
        /// The handler is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnSelectionChanged(T mytag)
        {
            var handler = SelectionChanged;
            if (handler != null)
                handler(mytag);
        }

        string _text;
        bool _selected;
        T _mytag;

        /// <summary>
        /// The flag is written to the field directly, so no event fires during construction.
        /// </summary>
        public Options(string name, bool slcted, T tag)
        {
            _text = name;
            _selected = slcted;
            _mytag = tag;
        }

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        public bool IsSelected
        {
            get
            {
                return _selected;
            }
            set
            {
                // Only a real change raises the event; assigning the current value again is
                // silent.
                if (value != _selected)
                {
                    _selected = value;
                    OnSelectionChanged(_mytag);
                }


            }
        }

        public T MyTag
        {
            get
            {
                return _mytag;
            }
            set
            {
                _mytag = value;
            }
        }

        public override string ToString()
        {
            return _text;
        }

    }
}
