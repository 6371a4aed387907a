/*
 * A modal dialog for picking one size and any number of tastes for a food item. The constructor
 * decodes the item's size string into FoodGuige entries and splits its taste string on '/'. It
 * puts one GuigeControl per entry into the upper and lower flow panels, and hides or enlarges the
 * panels when a list is empty. Size tiles form a single-choice group with the first one
 * preselected, while taste tiles toggle independently. OK reads the panels back into chooseGuige
 * and chooseTastes and sets DialogResult.OK, so callers should read the getters only after that
 * result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarraRex.controls;
using GarraRex.util.Structs;

namespace GarraRex.sys
{
    public partial class ChooseGuigePanel : Form
    {
        List<FoodGuige> guigelist;
        FoodGuige chooseGuige;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // Adds one extended-style bit to the parameters the base class builds, so the
                // form's window is created with it.
                handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }
        /// <summary>
        /// Caption of the chosen size tile, captured on OK and then matched back to a FoodGuige
        /// entry.
        /// </summary>
        String chooseSizeModels = "";
        String chooseTastes = "";
        public ChooseGuigePanel(GlobalVar.FoodItem fooditem)
        {
            InitializeComponent();

            this.Text += " [" + fooditem.name + "]";

            this.flowLayoutPanel1.BackColor= System.Drawing.Color.AliceBlue;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.AliceBlue;

            String sizemodels = fooditem.sizemodels;
            this.guigelist = GlobalFunc.DecodeSizeModels(sizemodels);
            for (int i = 0; i < this.guigelist.Count; i++)
            {
                FoodGuige guige = guigelist[i];
                // Captions have the form name + ":￥" + price, so "L" at 12 gives "L:￥12".
                // button_okay_Click rebuilds this exact string to find the entry, so both formats
                // must stay identical.
                GuigeControl gc = new GuigeControl(guige.name+":￥"+guige.price.ToString());
                gc.setChooseBColor(Color.Red);
                gc.OnChoose += slotChooseGuige;
                this.flowLayoutPanel1.Controls.Add(gc);
                if (i == 0)
                {
                    // Preselecting the first tile means OK always finds a size whenever the list
                    // is not empty.
                    gc.setChoosed(true);
                }
            }

            // The positions are saved before any hiding, so the taste panel can be moved into the
            // size panel's slot.
            Point label1Location = this.label1.Location;
            Point panel1Location = this.flowLayoutPanel1.Location;
            if (guigelist.Count == 0)
            {
                this.label1.Visible = false;
                this.flowLayoutPanel1.Visible = false;
            }

            String tastes = fooditem.tastes;
            // An empty string adds no tiles. A string with no '/' gives a single tile, and "a/b"
            // gives two.
            if (tastes.Length > 0)
            {
                String[] teststlist = tastes.Split(new char[] { '/' });
                for (int i = 0; i < teststlist.Length; i++)
                {
                    GuigeControl gc = new GuigeControl(teststlist[i]);
                    gc.setChooseBColor(Color.DodgerBlue);
                    gc.OnChoose += slotChooseTaste;
                    this.flowLayoutPanel2.Controls.Add(gc);
                }
            }

            // There are four layout cases. With both lists the designer layout stays. With tastes
            // only, the taste panel moves up and grows to 310 pixels high. With sizes only, the
            // size panel grows to 310. With neither, both panels are hidden.
            if (tastes.Length > 0)
            {
                if (guigelist.Count <= 0)
                {
                    this.label2.Location = label1Location;
                    this.flowLayoutPanel2.Location = panel1Location;

                    this.flowLayoutPanel2.Height = 310;
                }
            }
            else
            {
                this.label2.Visible = false;
                this.flowLayoutPanel2.Visible = false;

                if (guigelist.Count > 0)
                {
                    this.flowLayoutPanel1.Height = 310;
                }
            }
        }

        private void slotChooseGuige(object sender)
        {
            foreach (Control c in this.flowLayoutPanel1.Controls)
            {
                // The cast relies on the constructor putting only GuigeControl instances into this
                // panel.
                GuigeControl gc = (GuigeControl)c;
                if (gc == (GuigeControl)sender)
                {
                    gc.setChoosed(true);
                }
                else
                {
                    gc.setChoosed(false);
                }
            }
        }
        private void slotChooseTaste(object sender)
        {
            GuigeControl gc = (GuigeControl)sender;
            // A taste tile flips its own state and leaves the others alone, which allows multiple
            // choices.
            gc.setChoosed(!gc.getChoosed());
        }
        public String getChooseTastes()
        {
            return chooseTastes;
        }
        public FoodGuige getChooseGuige()
        {
            return chooseGuige;
        }
        private void button_okay_Click(object sender, EventArgs e)
        {
            // Takes the first chosen size caption. If none is chosen, chooseSizeModels stays empty
            // and chooseGuige stays null.
            foreach (Control c in this.flowLayoutPanel1.Controls)
            {
                GuigeControl gc = (GuigeControl)c;
                if (gc.getChoosed())
                {
                    chooseSizeModels = gc.getCaption();
                    break;
                }
            }

            if (guigelist != null)
            {
                for (int i = 0; i < guigelist.Count; i++)
                {
                    FoodGuige guige = guigelist[i];
                    String str = guige.name + ":￥" + guige.price.ToString();
                    if (str.CompareTo(chooseSizeModels) == 0)
                    {
                        chooseGuige = guige;
                        break;
                    }
                }
            }

            // Joins the chosen tastes with ';', in panel order. For example, choosing "a" and "c"
            // gives "a;c".
            foreach (Control c in this.flowLayoutPanel2.Controls)
            {
                GuigeControl gc = (GuigeControl)c;
                if (gc.getChoosed())
                {
                    if (chooseTastes.Length > 0)
                    {
                        chooseTastes += ";";
                    }
                    chooseTastes += gc.getCaption();
                }
            }

            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Escape closes the form without setting DialogResult.OK, so the getters keep their
        /// initial values.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
    }
}
