/*
 * Borderless numeric keypad form that edits the TextBox it is given. Digit and dot buttons append
 * their label to the public Number buffer and copy it into the box, and delete trims the last
 * character. Close either cancels on an empty box or runs ValidateText, which tidies dots, checks
 * that the text parses as a double and sets DialogResult. The constructor seeds Number from the
 * box, so typing continues from the existing text.
 */
using System;

using System.Drawing;
using System.Windows.Forms; 

namespace WeltaTra
{
    public partial class KeyPad : System.Windows.Forms.Form
    {
        #region Constructors
        /// <summary>
        /// Passes a null box, so it reaches the check in the main constructor and throws.
        /// </summary>
        public KeyPad() :
            this((System.Windows.Forms.TextBox)null, null)
        {
        }

        public KeyPad(System.Windows.Forms.TextBox ParentControl) :
            this(ParentControl, null)
        {
        }

        public KeyPad(TextBox ParentControl, string ButtonText) : base()
        {
            if (ParentControl == null) throw new Exception("Must have parent control");

            // Required for Windows Form Designer support
            InitializeComponent();

            // Save the control to make updating easier
            TargetTextBox = ParentControl;

            // Place the keypad so that it shows up over the target textbox.
            int x, y, h, conTxtTBH, conTxtTB;


            x = TargetTextBox.Location.X;
            y = TargetTextBox.Location.Y;
            h = TargetTextBox.Height;

            // A box whose Bottom is greater than 210 gets the keypad above it, and any other box
            // gets it below. Both offsets scale with the box height: with h = 20 the form goes 35
            // above y (20 * 1.5 + 5) or 45 below it (20 * 2 + 5). Convert.ToInt32 rounds halves to
            // even, so h = 21 gives 36.
            if (TargetTextBox.Bottom > 210)
            {
                conTxtTBH = Convert.ToInt32(h * 1.5 + 5);
                this.Location = new Point(x, y - conTxtTBH);
            }
            else      
            {
                conTxtTB = Convert.ToInt32(h * 2 + 5);
                this.Location = new Point(x, y + conTxtTB);
            }

            Number = TargetTextBox.Text;

            if (!string.IsNullOrEmpty(ButtonText)) Button_Close.Text = ButtonText;
        } 
        #endregion



        // Click event handler for Buttons 
        private void KeyPadButtons_Click(object sender, System.EventArgs e)
        {
            string strName;

            // Dispatch uses the control Name, so relabelling Close through ButtonText does not
            // change its handling. The dot and every digit fall to the default branch.
            strName = ((System.Windows.Forms.Button)sender).Name;

            switch (strName)
            {
                case "Button_Close":
                    if (TargetTextBox.Text == string.Empty)
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    else
                        ValidateText();

                    break;

                case "Button_Delete":
                    ButtonDeleteClicked();
                    break;

                default:
                    ButtonClicked(sender);
                    break;
            }
        }


        public void ButtonClicked(object sender)
        {
            string strNumber;

            strNumber = ((System.Windows.Forms.Button)sender).Text;

            Number += strNumber;
            TargetTextBox.Text = Number;
        }


        public void ButtonDeleteClicked()
        { 
            if (String.IsNullOrEmpty(TargetTextBox.Text)) 
                return;

            int Length = TargetTextBox.Text.Length;

            // Number is reloaded from the box here, so after a delete the two match even if they
            // had differed before.
            Number = TargetTextBox.Text.Remove(Length - 1, 1);
            TargetTextBox.Text = Number;
        }

        public void ValidateText()
        {
            try
            {
                if (!string.IsNullOrEmpty(TargetTextBox.Text))
                {
                    if (!string.IsNullOrEmpty(Number))
                    {
                        // Flag is the first dot, or -1 when there is none. The branch below runs
                        // unless that first dot is the last character, and it then removes every
                        // later dot.
                        int Flag = Number.IndexOfAny(new char[] { '.' }, 0); 

                        if (Number.Length - 1 > Flag)
                        {
                            int index = Number.IndexOfAny(new char[] { '.' }, Flag + 1); 
                            for (; index > 0; index = Number.IndexOfAny(new char[] { '.' }, index + 1))
                            {
                                Number = Number.Remove(index, 1);
                                TargetTextBox.Text = Number;
                                // Stepping back keeps the next search, which starts at index + 1,
                                // on the character that slid into the removed dot's place. For
                                // "1.2.3.", the dots at 3 and then 4 are removed, giving "1.23".
                                index--;

                                if (Number.Length - 1 <= index) 
                                    break;                                
                            }
                        }

                        // Only one end is padded: ".5" becomes "0.5" and "5." becomes "5.0", while
                        // a lone "." becomes "0.".
                        if (Number.StartsWith("."))
                        {
                            Number = "0" + Number;
                            TargetTextBox.Text = Number;
                        }
                        else if (Number.EndsWith("."))
                        {
                            Number = Number + "0";
                            TargetTextBox.Text = Number;
                        }
                    }
                    else
                    {
                        // Reached when the box has text but Number is empty, so nothing is tidied
                        // and only the parse check runs.
                        this.DialogResult = DialogResult.OK;                       
                    }

                    try
                    {
                        Convert.ToDouble(TargetTextBox.Text);
                    }
                    catch (FormatException)
                    {
                        MessageBox.Show("Please type only Numeric values!");
                        TargetTextBox.Text = "";
                    }
                }
            }
            catch (Exception)
            {
                Number = "";
                TargetTextBox.Text = "";
                MessageBox.Show("Please fill the values again !");
            }
            finally
            {
                // Runs on every path, including after an error message, so a dialog shown with
                // ShowDialog always closes with OK and the caller has to inspect the box text
                // itself.
                this.DialogResult = DialogResult.OK; 
            }
        }

        #region Fields

        public string Number;

        private System.Windows.Forms.TextBox TargetTextBox;

        #endregion
    }
}
