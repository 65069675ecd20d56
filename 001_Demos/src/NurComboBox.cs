using System;
using System.Windows.Forms;

namespace RFID_Demo
{
    // A combo box that lists the choices of one module setup field of the connected reader,
    // shows its current value and, with AutoUpdateNurModule, writes the user's choice to the reader.
    public class NurComboBox : ComboBox
    {
        /// <summary>
        /// The setup field this box shows; setting Field rebuilds the list of choices from the
        /// watcher.
        /// </summary>
        private NurWatcher.FIELD field;
        /// <summary>
        /// Parallel to Items: values[i] is the reader value shown as Items[i]. It starts empty, so
        /// NurValue is -1 until choices are loaded.
        /// </summary>
        private int[] values = new int[0];
        private bool useNurWatcher;
        private bool updating;

        public bool AutoUpdateNurModule { get; set; }
        public bool AutoUpdateWhenConnect { get; set; }

        public NurWatcher.FIELD Field
        {
            get { return field; }
            set { field = value; UpdateContent(); }
        }

        public bool UseNurWatcher
        {
            get { return useNurWatcher; }
            set
            {
                // Handlers are added only on the change from false to true, so setting true twice
                // does not subscribe twice.
                if (value && !useNurWatcher)
                {
                    NurWatcher.I.ContentChanged += OnContentChanged;
                    NurWatcher.I.ValueChanged += OnValueChanged;
                }
                useNurWatcher = value;
            }
        }

        public int NurValue
        {
            // -1 means nothing is selected.
            get { return SelectedIndex >= 0 ? values[SelectedIndex] : -1; }
            set
            {
                updating = true;
                // A value that is not among the choices gives index -1 and clears the selection.
                // The flag keeps this program-made change from being written back to the reader.
                SelectedIndex = Array.IndexOf(values, value);
                updating = false;
            }
        }

        private void UpdateContent()
        {
            // Keep the value, not the index, so the same reader value is reselected after the list
            // is rebuilt even if its position moved.
            int current = NurValue;
            updating = true;
            values = NurWatcher.I.GetChoices(field);
            Items.Clear();
            foreach (int v in values)
                Items.Add(NurWatcher.I.ConvertToString(field, v));
            updating = false;
            NurValue = current;
        }

        private void OnContentChanged(NurWatcher.FIELD changed)
        {
            // NOT_SET counts as a change to every field.
            if (changed == field || changed == NurWatcher.FIELD.NOT_SET)
                UpdateContent();
        }

        private void OnValueChanged(NurWatcher.FIELD changed, int value)
        {
            // On NOT_SET the value is read again only when AutoUpdateWhenConnect is on and a
            // reader is connected.
            if (changed == field)
                NurValue = value;
            else if (changed == NurWatcher.FIELD.NOT_SET && AutoUpdateWhenConnect && NurWatcher.I.IsConnected)
                NurValue = NurWatcher.I.GetValue(field);
        }

        // Choices made here by the program don't raise SelectedIndexChanged; the user's do, after
        // the choice has been written to the reader. A choice the reader rejects is shown and undone.
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (updating)
                return;
            if (AutoUpdateNurModule && NurWatcher.I.IsConnected && SelectedIndex >= 0)
            {
                try
                {
                    NurWatcher.I.SetValue(field, NurValue);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Program.appName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Restores the reader's value; the NurValue setter suppresses this event, so
                    // there is no second write.
                    NurValue = NurWatcher.I.GetValue(field);
                    return;
                }
            }
            base.OnSelectedIndexChanged(e);
        }
    }
}
