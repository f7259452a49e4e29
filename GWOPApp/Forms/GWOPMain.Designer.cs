using System;
using System.Windows.Forms;

namespace GWOPApp.Forms
{
    public partial class GWOPMain
    {
        private MenuStrip msMenu;
        private ToolStripMenuItem miPlik;
        private ToolStripMenuItem miWskazniki;
        private ToolStripMenuItem miWniosek;
        private ToolStripMenuItem miPomoc;
        private ToolStrip tsPasek;
        private ToolStripButton tsbOtworz;
        private ToolStripButton tsbZapisz;
        private ToolStripButton tsbProjekt;
        private ToolStripButton tsbZalacznik2;
        private ToolStripButton tsbPodglad;

        private static ToolStripMenuItem Pozycja(string name, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, null, click);
            item.Name = name;
            return item;
        }

        private static ToolStripButton Przycisk(string name, string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text, null, click);
            button.Name = name;
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            return button;
        }

        private void InitializeComponent()
        {
            this.msMenu = new MenuStrip();
            this.tsPasek = new ToolStrip();
            this.msMenu.SuspendLayout();
            this.tsPasek.SuspendLayout();
            this.SuspendLayout();
            // 
            // miPlik
            // 
            this.miPlik = Pozycja("miPlik", "&Plik", null);
            this.miPlik.DropDownItems.AddRange(new ToolStripItem[] {
            Pozycja("miOtworz", "&Otwórz wniosek...", this.miOtworz_Click),
            Pozycja("miZapisz", "&Zapisz", this.miZapisz_Click),
            Pozycja("miZapiszJako", "Zapisz &jako...", this.miZapiszJako_Click),
            Pozycja("miZapiszZSuma", "Zapisz z &sumą kontrolną...", this.miZapiszZSuma_Click),
            new ToolStripSeparator(),
            Pozycja("miImportGWA", "&Import wniosku aplikacyjnego...", this.miImportGWA_Click),
            new ToolStripSeparator(),
            Pozycja("miPodglad", "Podgląd &wydruku", this.miPodglad_Click),
            Pozycja("miPDF", "Eksport do P&DF...", this.miPDF_Click),
            Pozycja("miDrukuj", "&Drukuj...", this.miDrukuj_Click),
            Pozycja("miKSI", "Eksport do &KSI...", this.miKSI_Click),
            new ToolStripSeparator(),
            Pozycja("miZamknij", "Za&mknij", this.miZamknij_Click)});
            // 
            // miWskazniki
            // 
            this.miWskazniki = Pozycja("miWskazniki", "Wskaźniki &POKL", null);
            this.miWskazniki.DropDownItems.AddRange(new ToolStripItem[] {
            Pozycja("miEksportPOKL", "&Eksport wskaźników...", this.miEksportPOKL_Click),
            Pozycja("miImportPOKL", "&Import wskaźników...", this.miImportPOKL_Click),
            Pozycja("miImportHistoriiPOKL", "Import &historii wskaźników...", this.miImportHistoriiPOKL_Click)});
            // 
            // miWniosek
            // 
            this.miWniosek = Pozycja("miWniosek", "&Wniosek", null);
            this.miWniosek.DropDownItems.AddRange(new ToolStripItem[] {
            Pozycja("miProjekt", "&Projekt", this.miProjekt_Click),
            Pozycja("miZalacznik2", "&Załącznik nr 2", this.miZalacznik2_Click)});
            // 
            // miPomoc
            // 
            this.miPomoc = Pozycja("miPomoc", "P&omoc", null);
            this.miPomoc.DropDownItems.AddRange(new ToolStripItem[] {
            Pozycja("miOknoPomocy", "&Okno pomocy", this.miOknoPomocy_Click),
            Pozycja("miSpisTresci", "&Spis treści", this.miSpisTresci_Click),
            new ToolStripSeparator(),
            Pozycja("miAktualizacje", "Sprawdź &aktualizacje", this.miAktualizacje_Click)});
            // 
            // msMenu
            // 
            this.msMenu.Items.AddRange(new ToolStripItem[] { this.miPlik, this.miWskazniki, this.miWniosek, this.miPomoc });
            this.msMenu.Name = "msMenu";
            this.msMenu.ShowItemToolTips = true;
            this.msMenu.TabIndex = 0;
            // 
            // tsPasek
            // 
            this.tsbOtworz = Przycisk("tsbOtworz", "Otwórz", this.miOtworz_Click);
            this.tsbZapisz = Przycisk("tsbZapisz", "Zapisz", this.miZapisz_Click);
            this.tsbProjekt = Przycisk("tsbProjekt", "Projekt", this.miProjekt_Click);
            this.tsbZalacznik2 = Przycisk("tsbZalacznik2", "Załącznik nr 2", this.miZalacznik2_Click);
            this.tsbPodglad = Przycisk("tsbPodglad", "Podgląd wydruku", this.miPodglad_Click);
            this.tsPasek.Items.AddRange(new ToolStripItem[] {
            this.tsbOtworz, this.tsbZapisz, new ToolStripSeparator(),
            this.tsbProjekt, this.tsbZalacznik2, new ToolStripSeparator(), this.tsbPodglad});
            this.tsPasek.Name = "tsPasek";
            this.tsPasek.TabIndex = 1;
            // 
            // GWOPMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.tsPasek);
            this.Controls.Add(this.msMenu);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.msMenu;
            this.Name = "GWOPMain";
            this.Text = "Generator wniosków o płatność";
            this.WindowState = FormWindowState.Maximized;
            this.msMenu.ResumeLayout(false);
            this.msMenu.PerformLayout();
            this.tsPasek.ResumeLayout(false);
            this.tsPasek.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
