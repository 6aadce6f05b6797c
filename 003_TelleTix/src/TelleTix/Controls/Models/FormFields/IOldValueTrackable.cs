/*
 * Reports whether a value differs from its recorded old value, and raises Changed.
 */
using System;

namespace TelleTix.Controls.Models.FormFields
{
    public interface IOldValueTrackable 
    {
        bool HasChanged();

        void UpdateOldValue();

        event EventHandler Changed;
	}
}
