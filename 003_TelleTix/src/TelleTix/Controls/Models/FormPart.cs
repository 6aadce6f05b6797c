/*
 * Base state for form parts: visible, read-only, enabled and valid flags, plus a return-key
 * command. It also defines virtual validation, focus and lifecycle hooks, which do nothing or
 * return false until a subclass overrides them.
 */
using System.Windows.Input;
using TelleTix.Core;

namespace TelleTix.Controls.Models
{
    /// <summary>
    /// Part of form.
    /// Including: single field, composite form, etc. 
    /// </summary>
    public abstract class FormPart: ObservableObject
    {
        public string Tag { get; set; }

        private bool visible;
        private bool _readOnly;
        private bool enabled;

        private bool isValid;
        
        private ICommand returnCommand;

        protected FormPart()
        {
            visible = true;
            enabled = true;
            isValid = true;
            // Goes through the setter, so Enabled, including any subclass override, is set to true
            // during construction.
            ReadOnly = false;
        }

        public bool Visible
        {
            get => visible;
            set => SetProperty(ref visible, value);
        }

        public bool ReadOnly
        {
            get => _readOnly;
            set
            {
                // The flag is stored before Enabled is assigned. Setting ReadOnly to true
                // therefore makes the Enabled setter store false, and setting it to false
                // re-enables the part.
                _readOnly = value;
                Enabled = !value;
            }
        }

        public virtual bool Enabled
        {
            get => enabled;
            set
            {
                // While the part is read-only it can't be enabled: any value assigned here is
                // stored as false.
                if (ReadOnly)
                {
                    value = false;
                }
                SetProperty(ref enabled, value);
            }
        }

        public bool IsValid
        {
            get => isValid;
            set => SetProperty(ref isValid, value);
        }

        /// <summary>
        /// Commands called by keyboard return button. 
        /// </summary>
        /// Used for navigation: by pressing Keyboard Return button you move to next field and so on. 
        public ICommand ReturnCommand
        {
            get => returnCommand;
            set => SetProperty(ref returnCommand, value);
        }
        
        public virtual void Validate()
        {
            
        }

        /// <summary>
        /// Focus methods return true when the part took focus; groups stop at the first part that
        /// returns true.
        /// </summary>
        public virtual bool FocusIfInvalid()
        {
            return false;
        }

        public virtual bool FocusIfEmpty()
        {
            return false;
        }

        public virtual bool Focus()
        {
            return false;
        }

        public virtual void OnAppearing()
        {
        }

        public virtual void OnDisappearing()
        {
        }
        
        public virtual void OnDetached()
        {
        }
    }
}
