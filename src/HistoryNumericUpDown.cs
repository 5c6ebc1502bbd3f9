using System;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// NumericUpDown that remembers its previous value: while the ValueChanged handlers run,
    /// LastValue still holds the value before the change, so a handler can tell the direction.
    /// </summary>
    public class HistoryNumericUpDown : NumericUpDown
    {
        private decimal lastValue;

        public HistoryNumericUpDown()
        {
            this.lastValue = this.Value;
        }

        /// <summary>
        /// The value before the last change.
        /// </summary>
        public decimal LastValue
        {
            get { return this.lastValue; }
            set { this.lastValue = value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            this.lastValue = this.Value;
        }
    }
}
