/*
 * Holds progress-bar state (range, step, value, name and visibility) without drawing anything
 * itself, and reports each change through the DataChanged event so that whatever renders the bar
 * can refresh. Every setter, Show, Hide and Invalidate raises DataChanged with null event
 * arguments, even when the value does not change. The New overloads are factories that build a
 * fresh instance from their arguments and ignore this instance's state.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;                       
using System.ComponentModel.Design;
using GalmeVio.Common.Framework;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcProgressBar : NiProgressBar, NiItemObject, NiSteuerelement
    {
        /// <summary>
        /// Starts true. Only Show and Hide change it.
        /// </summary>
        private bool _visible = true;
        private string _name = "ProgressBar";
        private int _minimum = 0;
        private int _maximum = 100;
        private int _step = 1;
        /// <summary>
        /// Value is stored as given. Nothing here clamps it into Minimum..Maximum or checks that
        /// Minimum is below Maximum.
        /// </summary>
        private int _value = 0;

        public NcProgressBar()
        {
        }

        public NcProgressBar(string name)
        {
            _name = name;
        }

        public NcProgressBar(int value)
        {
            _value = value;
        }

        public NcProgressBar(int value, int step)
        {
            _value = value;
            _step = step;
        }

        /// <summary>
        /// Takes value, minimum and maximum, whereas the four-argument form puts step second. For
        /// example, (50, 0, 200) gives value 50 in the range 0..200 with step 1, while (50, 5, 0,
        /// 200) also sets step to 5.
        /// </summary>
        public NcProgressBar(int value, int minimum, int maximum)
        {
            _value = value;
            _minimum = minimum;
            _maximum = maximum;
        }

        public NcProgressBar(int value, int step, int minimum, int maximum)
        {
            _value = value;
            _step = step;
            _minimum = minimum;
            _maximum = maximum;
        }

        /// <summary>
        /// Setting goes through Show or Hide, so exactly one DataChanged is raised per set.
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (value)
                    Show();
                else
                    Hide();
            }
        }

        public int Minimum
        {
            get { return _minimum; }
            set
            {
                _minimum = value;
                // Handlers receive null as EventArgs, so they must not read e.
                if (DataChanged != null)
                    DataChanged(this, null);
            }
        }

        public int Maximum
        {
            get { return _maximum; }
            set
            {
                _maximum = value;
                if (DataChanged != null)
                    DataChanged(this, null);
            }
        }

        public int Step
        {
            get { return _step; }
            set
            {
                _step = value;
                if (DataChanged != null)
                    DataChanged(this, null);
            }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                _value = value;
                if (DataChanged != null)
                    DataChanged(this, null);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                if (DataChanged != null)
                    DataChanged(this, null);
            }
        }

        /// <summary>
        /// Always returns null, because a progress bar has no sub-items.
        /// </summary>
        public NiItem FindSubItemByName(string name)
        {
            return null;
        }

        public void Show()
        {
            _visible = true;

            if (DataChanged != null)
                DataChanged(this, null);
        }

        public void Hide()
        {
            _visible = false;

            if (DataChanged != null)
                DataChanged(this, null);
        }

        /// <summary>
        /// Changes no state and only raises DataChanged, so listeners refresh from the current
        /// values.
        /// </summary>
        public void Invalidate()
        {
            if (DataChanged != null)
                DataChanged(this, null);
        }

        /// <summary>
        /// Returns a new default bar that is independent of this instance.
        /// </summary>
        public NiProgressBar New()
        {
            return new NcProgressBar();
        }

        public NiItemObject New(string name)
        {
            return new NcProgressBar(name);
        }

        public NiProgressBar New(int value)
        {
            return new NcProgressBar(value);
        }

        public NiProgressBar New(int value, int step)
        {
            return new NcProgressBar(value, step);
        }

        public NiProgressBar New(int value, int minimum, int maximum)
        {
            return new NcProgressBar(value, minimum, maximum);
        }

        public NiProgressBar New(int value, int step, int minimum, int maximum)
        {
            return new NcProgressBar(value, step, minimum, maximum);
        }

        /// <summary>
        /// Raised with this instance as sender. It is null while nobody subscribes, which is why
        /// each raise checks it first.
        /// </summary>
        public event EventHandler DataChanged;
    }
}
