/*
 * Lets the user change the current values of additional-information items. The left list holds
 * item keys, the middle list holds the allowed values of the selected item, and the text box shows
 * its value. Load fills the key list once, and each new selection refreshes the value list, value
 * and description. The button writes back into the AiItems passed to the constructor: either the
 * chosen allowed value or, for items that aren't selectable, the typed text.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace FM
{
    public partial class AiForm4 : Form
    {        
        #region private ivar
        /// <summary>
        /// SetAi calls made on this form act on this instance, the one given to the constructor.
        /// </summary>
        private AiItems aiItems;
        /// <summary>
        /// Holds the allowed-value sets, looked up by item key when a selectable item is chosen.
        /// </summary>
        private AllPossibleAiValues aPVspecific;
        #endregion

        public AiForm4(AiItems aiItems, AllPossibleAiValues aPVspecific)
        {
            InitializeComponent();
            this.aiItems = aiItems;
            this.aPVspecific = aPVspecific;
        }

        /// <summary>
        /// Keys that have an allowed-value set are listed first, then keys of items that aren't
        /// selectable; each entry is cast, so an entry of another type throws InvalidCastException.
        /// </summary>
        private void AiForm4_Load(object sender, EventArgs e)
        {
            //Setup the AiItemsListBox
            for (int i = 0; i < aPVspecific.AllPossibleValues.Count; i++)
            {
                PossibleAiValues paiv;

                paiv = (PossibleAiValues)aPVspecific.AllPossibleValues[i];

                AiItemslistBox.Items.Add(paiv.Key);
            }   //All AiItems for which a special set of possible values exists are added in the list  box
            for (int i = 0; i < aiItems.aiItems.Count; i++)
            {
                AiItem currentAiItem;

                currentAiItem = (AiItem)aiItems.aiItems[i];
                if (!currentAiItem.IsSelectable()) AiItemslistBox.Items.Add(currentAiItem.Key);
            }   //textual AiItems are added to the list box as well
        }

        private void AiItemslistBox_SelectedIndexChanged(object sender, EventArgs e)
        {            
            if (AiItemslistBox.SelectedIndices.Count > 0)
            {
                // Cleared on every selection, so a textual item shows an empty value list.
                PVlistBox.Items.Clear();                

                string AiItemKeyString = AiItemslistBox.SelectedItem.ToString();
                if (aiItems.GetAi(AiItemKeyString).IsSelectable())
                {
                    //the AiItems possible values set is shown in the AvailablePossibleValues
                    //listbox and the AiItem's actual value is shown in the DefaultValue-TextBox
                    PossibleAiValues paiv = aPVspecific.GetReferenceToKey(AiItemKeyString);

                    DVtextBox.Text = aiItems.GetAi(AiItemKeyString).CurrentValue;
                    AiItemDescription.Text = aiItems.GetAi(AiItemKeyString).Description;

                    for (int i = 0; i < paiv.PossibleValues.Count; i++)
                    {
                        PVlistBox.Items.Add(paiv.PossibleValues[i]);
                    }
                }
                else
                {
                    DVtextBox.Text = aiItems.GetAi(AiItemKeyString).CurrentValue;
                    AiItemDescription.Text = aiItems.GetAi(AiItemKeyString).Description;
                    // Textual items get their value typed in directly.
                    DVtextBox.ReadOnly = false;
                }
                    
            }
        }

        private void buttonChangeDV_Click(object sender, EventArgs e)
        {
            // Both guards return silently: when no key is selected, or when aiItems has no item
            // with that key.
            if (AiItemslistBox.SelectedIndices.Count <= 0) return;

            string AiItemKeyString = AiItemslistBox.SelectedItem.ToString();
            if (aiItems.GetAi(AiItemKeyString) == null) return;

            // A picked allowed value takes precedence over typed text, and it is written only if
            // IsValueInSet accepts it; otherwise nothing changes.
            if (PVlistBox.SelectedIndices.Count > 0)
            {
                //Select the AiItem's value from the possible values
                string PossibleValue = PVlistBox.SelectedItem.ToString();
                if (aiItems.GetAi(AiItemKeyString).IsValueInSet(PossibleValue))
                {
                    aiItems.GetAi(AiItemKeyString).SetAi(PossibleValue);
                    DVtextBox.Text = PossibleValue;
                }                
            }
            else
            {
                // With no allowed value picked, only textual items take the text box contents;
                // selectable items get a prompt instead.
                if (!aiItems.GetAi(AiItemKeyString).IsSelectable())
                {
                    aiItems.GetAi(AiItemslistBox.SelectedItem.ToString()).SetAi(DVtextBox.Text);
                    MessageBox.Show("Value of textual AiItem was changed.");
                }
                else MessageBox.Show("Select one item from the Possible Value ListBox first!");
            }
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }
    }
}
