/*
 * Lets the user edit a Plugin's text settings: font name, style, size and a list of colors.
 * Form1_Load fills the three combo boxes (installed fonts, three styles, sizes 10 to 40 px) and
 * the color list from the current Plugin values. It then sets Isload, and only after that do the
 * selection handlers write choices back to Plugin. The add, change and delete buttons each rebuild
 * Plugin.Colors from the list rows after editing them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MellaVia
{
    public partial class Form1 : DSkin.Forms.DSkinForm
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays false while Form1_Load sets the initial selections, so the SelectedIndexChanged
        /// handlers don't write those values back into Plugin.
        /// </summary>
        bool Isload = false;
        /// <summary>
        /// Form1_Load reads FontName, FontStyle, FontSize and Colors from this object, so it must
        /// be assigned before the form loads.
        /// </summary>
        public Plugin Plugin { get; set; }
        private void Form1_Load(object sender, EventArgs e)
        {
            
            using (System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection())
            {
                foreach (FontFamily item in fonts.Families)
                {
                    this.dSkinComboBox3.Items.Add(new DSkin.DirectUI.DuiLabel() { AutoSize = true, ForeColor = Color.Black, Font = new Font("微软雅黑", 12F, GraphicsUnit.Pixel), Text = item.Name });
                }
            }
            this.dSkinComboBox3.Text = Plugin.FontName;
            

            this.dSkinComboBox4.Items.Add(new DSkin.DirectUI.DuiLabel() { AutoSize = true, ForeColor = Color.Black, Font = new Font("微软雅黑", 12F, GraphicsUnit.Pixel), Text = "正常" ,Tag= FontStyle.Regular });
            this.dSkinComboBox4.Items.Add(new DSkin.DirectUI.DuiLabel() { AutoSize = true, ForeColor = Color.Black, Font = new Font("微软雅黑", 12F, GraphicsUnit.Pixel), Text = "倾斜" ,Tag= FontStyle.Italic });
            this.dSkinComboBox4.Items.Add(new DSkin.DirectUI.DuiLabel() { AutoSize = true, ForeColor = Color.Black, Font = new Font("微软雅黑", 12F, GraphicsUnit.Pixel), Text = "加粗" ,Tag= FontStyle.Bold});
            // Selects the label whose Tag equals Plugin.FontStyle; the same Tag is cast back to
            // FontStyle in dSkinComboBox4_SelectedIndexChanged.
            this.dSkinComboBox4.SelectedIndex=this.dSkinComboBox4.Items.IndexOf(this.dSkinComboBox4.Items.FirstOrDefault(a=>(FontStyle)a.Tag==Plugin.FontStyle));


            // Runs for i = 10 through 40, giving 31 items; for example i = 12 gives the text
            // "12px" with Tag 12, which the size handler reads back as the int.
            for (int i = 10; i < 41; i++)
            {
                this.dSkinComboBox1.Items.Add(new DSkin.DirectUI.DuiLabel() { AutoSize = true, ForeColor = Color.Black, Font = new Font("微软雅黑", 12F, GraphicsUnit.Pixel), Text = i + "px",Tag=i });
            }
            this.dSkinComboBox1.SelectedIndex = this.dSkinComboBox1.Items.IndexOf(this.dSkinComboBox1.Items.FirstOrDefault(a => (int)a.Tag == Plugin.FontSize));
            foreach (var item in Plugin.Colors)
            {
                // Each stored color becomes one 20-pixel-high row, and the row's BackColor is the
                // only place the color is kept in the form.
                this.dSkinListBox1.Items.Add(new DSkin.DirectUI.DuiBaseControl() { BackColor=item, Size = new Size(dSkinListBox1.Width, 20),InheritanceSize=new SizeF(1, 0)});

            }
            Isload = true;
        }

        private void dSkinComboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Isload)
                this.Plugin.FontName = this.dSkinComboBox3.Text;
        }

        private void dSkinComboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedDuiControl.Tag is the FontStyle stored on the label in Form1_Load.
            if (Isload)
                this.Plugin.FontStyle = (FontStyle)this.dSkinComboBox4.SelectedDuiControl.Tag;
        }

        private void dSkinComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Isload)
                this.Plugin.FontSize = (int)this.dSkinComboBox1.SelectedDuiControl.Tag;
        }

        private void dSkinListBox1_ItemSelectedChanged(object sender, DSkin.DirectUI.DuiControlEventArgs e)
        {
            // The rows carry no text, so a white border is the only visible sign that a row is
            // selected.
            if (e.Control.IsSelected)
            {
                e.Control.Borders.AllColor = Color.White;
            }
            else
                e.Control.Borders.AllColor = Color.Transparent;
        }

        private void dSkinButton3_Click(object sender, EventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    this.dSkinListBox1.Items.Add(new DSkin.DirectUI.DuiBaseControl() { BackColor = cd.Color, Size = new Size(dSkinListBox1.Width, 20), InheritanceSize = new SizeF(1, 0) });
                    // Replaces the whole array from the rows, so Plugin.Colors keeps the list's
                    // order; a new color goes last.
                    this.Plugin.Colors = this.dSkinListBox1.Items.Select(a=>a.BackColor).ToArray();
                }
            }
        }

        private void dSkinButton5_Click(object sender, EventArgs e)
        {
            // Deletion needs a selected row and at least two rows, so this button never leaves the
            // list empty.
            if(this.dSkinListBox1.SelectedItem!=null&&this.dSkinListBox1.Items.Count>1)
            {
                this.dSkinListBox1.Items.Remove(this.dSkinListBox1.SelectedItem);
                this.Plugin.Colors = this.dSkinListBox1.Items.Select(a => a.BackColor).ToArray();
            }
        }

        private void dSkinButton4_Click(object sender, EventArgs e)
        {
            if (this.dSkinListBox1.SelectedItem != null)
            {
                using (ColorDialog cd = new ColorDialog())
                {
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        // Recolors the selected row in place, so its position in Plugin.Colors
                        // stays the same after the rebuild.
                        this.dSkinListBox1.SelectedItem.BackColor = cd.Color;
                        this.Plugin.Colors = this.dSkinListBox1.Items.Select(a => a.BackColor).ToArray();
                    }
                }
            }
        }
    }
}
