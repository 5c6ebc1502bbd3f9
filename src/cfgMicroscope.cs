/*
 * Runs a modal dialog that creates a new microscope record or edits an existing one, working on a
 * private copy, `helper`, until the user saves. The lens and factor list boxes mirror
 * `helper.lenses` and `helper.intermediateFactors` by index, so every insertion or removal sorts
 * the collection and rebuilds the list box. Saving checks that both lists are filled and that the
 * name is non-empty and unique, then writes `helper` into `MainWnd.Microscopes`. Deleting removes
 * the entry at `currentMik` from the main window's menu, list and combo box. Number text has its
 * decimal separator switched by `MainWnd.useEnglish` before parsing, while list boxes always
 * display '.'.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace menu{

/// <summary>
/// Zusammenfassung für MicroscopeConf.
/// </summary>
public class cfgMicroscope : System.Windows.Forms.Form{
 #region Formularobjektdefinition
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Button btnBeenden;
    private System.Windows.Forms.Button btnLoeschen;
    private System.Windows.Forms.Button btnSpeichern;
    internal System.Windows.Forms.TextBox txtMikDescription;
    private CustomGroupBox groupBox2;
    private System.Windows.Forms.Button btnZusatzEntfernen;
    private System.Windows.Forms.Button btnZusatz;
    private System.Windows.Forms.ListBox lstZusatz;
    private System.Windows.Forms.TextBox txtZusatz;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.CheckBox cbxMirror;
    private System.Windows.Forms.RadioButton rbtnµm;
    private System.Windows.Forms.RadioButton rbtnmm;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnObjective;
    private System.Windows.Forms.Button btnDelObjective;
    /// <summary>
    /// Holds the fixed pick list loaded from resources in InitializeComponent; the user's chosen
    /// lenses go to lstObjectives, whose entries match helper.lenses index for index.
    /// </summary>
    private System.Windows.Forms.ListBox lstSelObjectives;
    private System.Windows.Forms.ListBox lstObjectives;
    private CustomGroupBox groupBox1;
    private System.Windows.Forms.Label label5;

    //NOTWENDIGE KREATIVEINSTELLUNGEN
    System.ComponentModel.IContainer components = null;
    #endregion
    
   
    #region CASE: Neues Mikroskop definieren mit leerem Datensatz
    // Case 1: Neues Mikroskop definieren
    // Senden eines leeren Mikrodatensatzes
    //===============================================================================

    private int currentMik;

    /// <summary>
    /// Decides in storeSettings whether `helper` is appended as a new entry or replaces the entry
    /// at currentMik.
    /// </summary>
    private bool mikIsNew;
    
    /// <summary>
    /// Working copy changed by every handler; MainWnd.Microscopes only sees it when the user saves
    /// (or through btnOk_Click for a new scope).
    /// </summary>
    internal Microscope helper;

    private Form1 MainWnd;
    /// <summary>
    /// Set only by the edit constructor, by reference comparison with the main window's active
    /// scope.
    /// </summary>
    internal bool TheScopeIsInUse = false;

    /// <summary>
    /// Constructor for a new microscope: starts from an empty Microscope with no list position yet.
    /// </summary>
    public cfgMicroscope()
    {
        InitializeComponent();
        // The main window must be the first open form; if that form is not a Form1, the cast
        // throws InvalidCastException.
        MainWnd = (Form1)Application.OpenForms[0];
        mikIsNew = true;
        helper = new Microscope();
        // Matches rbtnµm, which InitializeComponent checks by default, so data and radio buttons
        // agree before the user touches them.
        helper.useµm = true;
        
        // -1 means the scope is not yet in MainWnd.Microscopes; compareWithExistingMiks then
        // treats every existing entry as a possible duplicate.
        currentMik = -1;
        // Nothing stored yet, so there is nothing to delete; saving a new scope enables the
        // button.
        btnLoeschen.Enabled = false;
    }
    #endregion


    #region CASE: Mikroskop-Parameter editieren
    // Case 2: Mikroskopparameter editieren
    //===============================================================================
    public cfgMicroscope(Microscope aScope, int scopeNumber)
    {
        double testValue = 1.5;
        string temp = testValue.ToString();

        double x = Convert.ToDouble("1.5");
        double y = Convert.ToDouble("1,5");


        InitializeComponent();
        MainWnd = (Form1)Application.OpenForms[0];
        helper = new Microscope();
        // Works on a clone so that Cancel leaves aScope untouched; storeSettings later replaces
        // the stored entry with a further clone.
        helper = (Microscope)aScope.Clone();
        
        lstZusatz.Items.Clear();
        lstObjectives.Items.Clear();

        // Reference equality: true only if the very object being edited is the main window's
        // current scope.
        TheScopeIsInUse = (aScope == MainWnd.TheScope);
        
        // In edit mode the name is not editable; it is shown through label2 instead.
        txtMikDescription.Visible = false;

        // The hidden text box still carries the name, because storeSettings reads the name back
        // from it and checks it for duplicates.
        this.txtMikDescription.Text = helper.Scope;
        this.label2.Text += " " + helper.Scope;
        
        // Befüllung der Zusatzfaktor-Listbox
        for (int i = 0; i < helper.intermediateFactors.Count;i++ )
        {
            // Displayed with '.' whatever the culture's separator; istEnthalten converts back
            // before comparing.
            lstZusatz.Items.Add(((IntermediateFactor)helper.intermediateFactors[i]).ToString().Replace(',', '.'));
        }

        // Befüllung der Objektiv-Listbox
        for (int i = 0; i < helper.lenses.Count; i++)
        {
            lstObjectives.Items.Add(((ObjectiveLens)helper.lenses[i]).ToString().Replace(',', '.'));

        }

        mikIsNew = false;
        // Position in MainWnd.Microscopes, used to replace or delete this entry and to skip it in
        // the duplicate name check.
        currentMik = scopeNumber;

        //Messeinheit anzeigen
        rbtnµm.Checked = helper.useµm;
        // Assigning Checked fires the CheckedChanged handlers, which write both unit flags back to
        // helper.
        rbtnmm.Checked = helper.usemm;

        //Bild spiegeln
        cbxMirror.Checked = helper.flipImage;
    }
    #endregion

    #region NOTWENDIG: Bibliotheken
    /// <summary>
    /// Adds WS_EX_COMPOSITED so Windows paints the form and its child controls double-buffered,
    /// which reduces flicker while lists are rebuilt.
    /// </summary>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams cp = base.CreateParams;
            cp.ExStyle |= 0x02000000;  // turn on WS_EX_COMPOSITED
            return cp;
        }
    }
    #endregion


    #region FUNKT Bildschirmelemente ausblenden
    /// <summary>
    /// Hides both description labels and disables the remove button; used when no lens is selected.
    /// </summary>
    private void closeElements()
    {

        this.label1.Visible = false;
        this.btnDelObjective.Enabled = false;

        this.label5.Visible = false;

    }

    #endregion

    #region FUNKT Bidlschirmelemente anzeigen
    /// <summary>
    /// Precondition: lstObjectives.SelectedIndex is a valid index into helper.lenses, which holds
    /// because both lists are rebuilt in the same sorted order.
    /// </summary>
    private void openElements()
    {
        this.btnDelObjective.Enabled = true;

      

        // The labels appear only for a lens with a description; label1 and label5 are shown or
        // hidden together.
        if (((ObjectiveLens)helper.lenses[this.lstObjectives.SelectedIndex]).Description != null)
        {
            this.label1.Visible = true;
            this.label5.Visible = true;
        }
        else
        {
            this.label1.Visible = false;
            this.label5.Visible = false;
        }

    }
    #endregion

  
    #region SUB Dialog_FormClosed
    private void MicroscopeConf_FormClosed(object sender, FormClosedEventArgs e)
    {
        
        
    }
    #endregion

    #region SUB Klick auf btnObjective_Click
    private void btnObjective_Click(object sender, System.EventArgs e)
    {
        tryInsertOjective();        
    }
    #endregion

    #region FUNKT Versuchen Objektiv einzutragen
    /// <summary>
    /// Takes the selected pick-list entry, parses its number and adds a lens to helper. If an equal
    /// lens already exists, FormObjektivvergleich decides. The lens list box is then rebuilt and
    /// the lens flagged as last is selected.
    /// </summary>
    private void tryInsertOjective()
    {

        if (this.lstSelObjectives.SelectedIndex > -1)
        {
            //es wurde ein Eintrag ausgewählt
            String selectedItem = Convert.ToString(this.lstSelObjectives.SelectedItem);
            // Drops the last character of the entry, a trailing suffix after the number; an entry
            // of n characters keeps its first n-1.
            selectedItem = selectedItem.Substring(0, selectedItem.Length - 1);
            //Behandle das alte Objektiv, so man wieder dahin zurückkehren will. 
            int tempselObjekt = this.MainWnd.cbxObjektiv.SelectedIndex;

            
            string vergleich;

            if (MainWnd.useEnglish)
            {
                vergleich = selectedItem.Replace(',', '.');
            }
            else
            {
                vergleich = selectedItem.Replace('.', ',');
            }

            
            
            // Membership goes through ArrayList.Contains, that is ObjectiveLens.Equals, against a
            // lens built from the parsed value.
            if (helper.lenses.Contains((new ObjectiveLens(Convert.ToDouble(vergleich)))))
            {
                //wenn das Objektiv schon im Array enthalten ist
                //Vergleichsfenster öffnen
                FormObjektivvergleich dialog = new FormObjektivvergleich(Convert.ToDouble(vergleich), this.helper);
                        
                //Name des Objektivs in der Titelleiste eintragen
                string strobjektiv; 
                strobjektiv = selectedItem;

 
                strobjektiv = strobjektiv.Trim();

                dialog.Text += " ";
                dialog.Text += "(";
                dialog.Text += strobjektiv;
                dialog.Text += "x)";

                // Only on OK does the dialog's lens get added, after all lastLens flags are
                // cleared; on Cancel the list is still sorted and rebuilt below, unchanged.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    for (int i = 0; i < this.helper.lenses.Count; i++)
                    {
                        ((ObjectiveLens)helper.lenses[i]).lastLens = false;
                    }
                    helper.lenses.Add(dialog.newObjective);
                }
                dialog.Dispose();
            }
            else
            {
              

                //wenn das Objektiv noch nicht im Array steht, hinzufügen
                for (int i = 0; i < this.helper.lenses.Count; i++)
                {
                    ((ObjectiveLens)helper.lenses[i]).lastLens = false;
                }
                // Flags were cleared just before, so the selection loop below can only find a
                // lastLens flag set on the newly added lens.
                helper.lenses.Add(new ObjectiveLens(Convert.ToDouble(vergleich)));
            }
            //sortiere das array
            helper.lenses.Sort();
            //sortiere die listbox
            this.lstObjectives.Items.Clear();

         
            

            // Rebuilding from scratch keeps list box index i identical to helper.lenses[i], which
            // lstObjectives_SelectedIndexChanged and openElements index into.
            for (int i = 0; i < helper.lenses.Count; i++)
            {
                this.lstObjectives.Items.Insert(i, (helper.lenses[i]).ToString().Replace(',', '.'));                
            }
            for (int i = 0; i < helper.lenses.Count; i++)
            {
                if (((ObjectiveLens)helper.lenses[i]).lastLens == true)
                {
                    // Setting SelectedIndex raises lstObjectives_SelectedIndexChanged, which fills
                    // the labels and shows them before the check below.
                    this.lstObjectives.SelectedIndex = i;
                    break;
                }

            }
           

            //neue elemente im bildschrim anzeigen; ohne Auswahl (kein Objektiv als letztes markiert) ausblenden
            if (this.lstObjectives.SelectedIndex != -1)
            {
                this.openElements();
            }
            else
            {
                this.closeElements();
            }
        }
        else
        {
            //es wurde kein Eintrag ausgewählt               
            System.Windows.Forms.MessageBox.Show(
                Res1.M1004,
                Res1.M1000,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);     
        }

    }
    #endregion

    #region FUNKT letztes verwendetes Objektiv finden

    /// <summary>
    /// Returns the index of the first lens flagged lastLens; when no lens is flagged, or the list
    /// is empty, it returns 0.
    /// </summary>
    private int findLastLens(Microscope a_mik)
    {
        for (int i = 0; i < a_mik.lenses.Count; i++)
        {
            //gibt true zurück, wenn das Objektiv als letztes verwendetes Objektiv gespeichert ist
            if (((ObjectiveLens)a_mik.lenses[i]).lastLens == true)
            {
                return i;
            }
        }
        //kein als letztes verwendetes Objektiv gefunden        
        return 0;
    }
    #endregion

    #region SUB Objektiv wird in lstObjectives ausgewählt
    /// <summary>
    /// Fires on user clicks and when code sets SelectedIndex; -1, as after Items.Clear, is ignored.
    /// </summary>
    private void lstObjectives_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        if (this.lstObjectives.SelectedIndex != -1)
        {
            
            this.btnDelObjective.Enabled = true;

            
            ObjectiveLens myLens = (ObjectiveLens)helper.lenses[this.lstObjectives.SelectedIndex];
            // Label text is the resource prefix, then the displayed entry, then ':'.
            label1.Text = Res2.T48 + lstObjectives.Items[lstObjectives.SelectedIndex].ToString() + ":";

            // A null description leaves label5 with its old text, but openElements hides it in
            // that case.
            if (myLens.Description != null)
            {
                label5.Text = myLens.Description;
            }

            this.openElements();
        }
    }
    #endregion

    #region SUB Objektiv entfernen (aus lstObjectives)
    private void btnDelObjective_Click(object sender, System.EventArgs e)
    {
        //löscht die Objektivlinse aus der Liste
        deleteObjectiveLens();
    }
    #endregion

    #region FUNKT Objektiv entfernen (aus lstobjectives)
    /// <summary>
    /// Precondition: a lens is selected; the Delete key handler checks this, and the button is
    /// enabled only after a selection.
    /// </summary>
    private void deleteObjectiveLens()
    {
        int aktObjektiv = this.lstObjectives.SelectedIndex;
        this.helper.lenses.RemoveAt(Convert.ToInt32(this.lstObjectives.SelectedIndex));
        this.lstObjectives.Items.Clear();
        for (int i = 0; i < helper.lenses.Count; i++)
        {
            this.lstObjectives.Items.Insert(i, helper.lenses[i].ToString().Replace(',', '.'));
        }


        // Items.Clear has reset the selection, so the description labels are hidden and removal
        // stays off until the next selection.
        this.closeElements();
        this.btnDelObjective.Enabled = false;
    }
    #endregion

    #region SUB nach GroupBox 1 gewechselt
    private void groupBox1_Enter(object sender, System.EventArgs e)
    {
    }
    #endregion

    #region SUB Zusatzfaktor einfügen
    private void btnZusatz_Click(object sender, System.EventArgs e)
    {
        tryInsertZoom();
    }
    #endregion

    #region FUNKT Zoomfaktor einfügen
    /// <summary>
    /// versucht den eingebenen Zoomfaktor in den Zoom-Array einzutragen
    /// </summary>
    private void tryInsertZoom()
    {
        //Feld auf berechtigte Eingaben prüfen
        ArrayList erlaubt = new ArrayList();
        // Cleared by any failed check below; parsing happens only if it stays true.
        bool test = true;
        //erlaubte zeichen einfügen
        for (int i = 48; i < 58; i++)
        {
            // Codes 48 to 57 are the ASCII digits '0' to '9'; together with ',' and '.' they form
            // the whole set of allowed characters.
            erlaubt.Add(Convert.ToChar(i));
        }
        erlaubt.Add(',');
        erlaubt.Add('.');

        //eingegebenen Text prüfen
        string a = this.txtZusatz.Text;
        for (int i = 0; i < a.Length; i++)
        {
            char b = a[i];

            if (erlaubt.Contains(b) == false)
            {
                //eingabe enthält ein verbotenes Zeichen
                test = false;
            }

        }
        // Mixed separators are rejected, e.g. "1,000.5".
        if (this.txtZusatz.Text.IndexOf('.') != -1 && this.txtZusatz.Text.IndexOf(',') != -1)
        {
            //eingabe enthält , und .
            test = false;
        }

        // A repeated separator is rejected: for "1.2.3", IndexOf gives 1 and LastIndexOf gives 3.
        if (this.txtZusatz.Text.IndexOf('.') != this.txtZusatz.Text.LastIndexOf('.') ||
        this.txtZusatz.Text.IndexOf(',') != this.txtZusatz.Text.LastIndexOf(',')
        )
        {
            //eingabe enthält . oder , mehrfach
            test = false;
        }


        //wenn keine verbotene Eingabe
        try
        {
            if (test == false)
            {
                //Fehlermeldung
                System.Windows.Forms.MessageBox.Show(
                    Res1.M85,
                    Res1.M1000, MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {


                //gewechseltes Zahlenformat beachten
                //von Deutsch nach Englisch:
                string Stringzahl = this.txtZusatz.Text;
                bool vorhEintrag = false;

                // Adjusts the separator to the one useEnglish selects; with useEnglish false,
                // "1.5" becomes "1,5" before parsing.
                if (MainWnd.useEnglish)
                {
                    Stringzahl = Stringzahl.Replace(',', '.');
                }
                else
                {
                    Stringzahl = Stringzahl.Replace('.', ',');
                }


                //Vergleich mit schon vorhandenen Werten im Zoomfaktor-Array
                for (int i = 0; i < this.lstZusatz.Items.Count; i++)
                {
                    // Each displayed factor is compared numerically by istEnthalten; a single
                    // match blocks the insert.
                    if (istEnthalten(Stringzahl, lstZusatz.Items[i].ToString()))
                    {
                        vorhEintrag = true;
                    }
                }

                if (vorhEintrag) //wenn die Eingabezahl schon vorhanden ist
                {
                    //betreffende Fehlermeldung anzeigen
                    System.Windows.Forms.MessageBox.Show(
                        Res1.M86,
                        Res1.M1000,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }
                else
                {
                    //in den Array einfügen
                    helper.intermediateFactors.Add(new IntermediateFactor(Convert.ToDouble(Stringzahl)));
                    //sortieren
                    helper.intermediateFactors.Sort();
                    // Rebuilt after sorting so list box positions match helper.intermediateFactors
                    // for deleteZoomFacotr.
                    this.lstZusatz.Items.Clear();
                    for (int i = 0; i < helper.intermediateFactors.Count; i++)
                    {
                        this.lstZusatz.Items.Insert(i,((IntermediateFactor)helper.intermediateFactors[i]).ToString().Replace(',', '.'));
                    }
                    // Cleared only after a successful insert; on an error the text stays for
                    // correction.
                    this.txtZusatz.Text = "";
                }
            }
        }
        catch (FormatException)
        {
            //Fehlermeldung
            System.Windows.Forms.MessageBox.Show(
                Res1.M87,
                Res1.M1000, MessageBoxButtons.OK,
                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            this.txtZusatz.Focus();
        }

    }
    #endregion

    #region SUB Zusatzfaktor entfernen
    private void btnZusatzEntfernen_Click(object sender, System.EventArgs e)
    {
        deleteZoomFacotr();
    }
    #endregion

    #region SUB Zusatzfaktor entfernen
    /// <summary>
    /// Removes the selected factor from helper and rebuilds the list; with no selection nothing
    /// happens.
    /// </summary>
    private void deleteZoomFacotr()
    {
        if (this.lstZusatz.SelectedIndex == -1)
        {
            return;
        }
        int aktZusatzfaktor = this.lstZusatz.SelectedIndex;
        this.helper.intermediateFactors.RemoveAt(Convert.ToInt32(this.lstZusatz.SelectedIndex));
        this.lstZusatz.Items.Clear();
        for (int i = 0; i < helper.intermediateFactors.Count; i++)
        {
            this.lstZusatz.Items.Insert(i, helper.intermediateFactors[i].ToString().Replace(',', '.'));
        }
        // Rebuilding cleared the selection; selecting a factor again enables the button through
        // lstZusatz_SelectedIndexChanged.
        this.btnZusatzEntfernen.Enabled = false;
    }
    #endregion


    #region FUNKT Objektiv wird in der Liste der schon eingetragenen Objektive gesucht

    #region Funktion istenthalten (Zahl als string, double-Wert in Liste als String)
    /// <summary>
    /// prüft auf Enthaltensein einer Zahl im zweiten Wert. Rückgabe true, wenn die Suche Erfolg hat
    /// </summary>
    /// <param name="gesucht"></param>
    /// <param name="vergleich"></param>
    private bool istEnthalten(string gesucht, string vergleich)
    {
        // Switches the displayed entry to the separator that useEnglish selects, cuts its last
        // character, and compares both parsed doubles exactly. With useEnglish false, an entry
        // "1.5" followed by one trailing character becomes "1,5" and equals the input "1,5".
        if (MainWnd.useEnglish)
        {
            vergleich = vergleich.Replace(',', '.');
        }
        else
        {
            vergleich = vergleich.Replace('.', ',');
        }        
        if (Convert.ToDouble(gesucht) == 
            (Convert.ToDouble(vergleich.Substring(0, vergleich.Length - 1))))  //das letzte Zeichen des übergebenen Strings wird abgeschnitten
        {
            //wenn die Eingabe in der Liste gefunden wird, return true
            return true;
        }
        else
        {
            return false;
        }
    }
    #endregion

    #endregion

    private void label2_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Stores a new scope at once, if its name is non-empty and unique, and unlocks both group
    /// boxes; for an existing scope it only renames helper.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
        int numbers = this.MainWnd.Microscopes.Count;

        if (this.compareWithExistingMiks(numbers, this.txtMikDescription.Text) == false)
        {
            if (txtMikDescription.Text != "")
            {
                if (mikIsNew)
                {
                    // ArrayList.Add returns the new index; helper itself is stored, not a clone,
                    // so later edits in this dialog change the stored object.
                    currentMik = MainWnd.Microscopes.Add(helper);
                    btnLoeschen.Enabled = true;
                }
                else
                {
                    helper.Scope = txtMikDescription.Text;
                }
                groupBox1.Enabled = true;
                groupBox2.Enabled = true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(
                    Res1.M88,
                    Res1.M1000,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                this.txtMikDescription.Focus();
            }
        }
        else
        {
            System.Windows.Forms.MessageBox.Show(
                Res1.M89,
                Res1.M1000,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);
            this.txtMikDescription.Focus();
        }
    }

    #region FUnktion Vergleich mit vorhandenen Mikroskopen
    /// <summary>
    /// Vergleich des neu eingegebenen Mikroskop-Namens mit den schon vorhandenen Mikroskopen
    /// </summary>
    /// <param name="numbers"></param>
    /// <param name="a_Name"></param>
    /// <returns></returns>
    private bool compareWithExistingMiks(int numbers, String a_Name)
    {
        // Compares txtMikDescription.Text with each stored Scope and skips the entry at
        // currentMik, so an edited scope may keep its own name.
        bool exists = false;

        for (int i = 0, j=MainWnd.Microscopes.Count; i < j; i++)
        {
            
            // Plain string equality: case and spaces matter, so "Scope A" and "scope a " count as
            // different.
            if (((Microscope)MainWnd.Microscopes[i]).Scope == txtMikDescription.Text
                && 
                i != this.currentMik)
            {
                //Eintrag bereits vorhanden
                exists= true;
            }
        }

        return exists;
    }
    #endregion

    #region SUB Index ändert sich
    private void lstZusatz_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // Any selection change enables removal; deleteZoomFacotr disables it again after
        // rebuilding.
        this.btnZusatzEntfernen.Enabled = true;
    }
    #endregion

    private void lstZusatz_Enter(object sender, System.EventArgs e)
    {

    }

    #region SUB Beenden-Button klick
    private void btnBeenden_Click(object sender, System.EventArgs e)
    {
        // For a modal dialog, setting DialogResult closes it and returns Cancel to ShowDialog.
        this.DialogResult = DialogResult.Cancel;
    }
    #endregion

    #region SUB Löschen-Button klick
    /// <summary>
    /// After a Yes confirmation, removes the scope at currentMik and repairs the main window's
    /// selection, so the index still points at the same scope or at none.
    /// </summary>
    private void btnLoeschen_Click(object sender, System.EventArgs e)
    {
        DialogResult result2 = MessageBox.Show(
            Res1.M90,
            Res1.M1000,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Warning);
        if (result2 == DialogResult.Yes)
        {

            int cbxMik;

            //index zurücksetzen
            //wenn das Mik, was gelöscht werden soll, selektiert ist
            if (this.currentMik == this.MainWnd.cbxMikroskop.SelectedIndex)
            {
                //falls das zu löschende Mikroskop aktiv ist, alle Comboboxen löschen
                this.MainWnd.cbxObjektiv.Items.Clear();
                this.MainWnd.cbxZusatzfaktor.Items.Clear();
                this.MainWnd.labelObjektivDescr.Text = "";
                this.MainWnd.TheScope = null;
                cbxMik = -1;
            }
            else //wenn ein anderes Mik selektiert ist
            {
                //Index auf Vergleichbarkeit überprüfen
                if (this.currentMik < this.MainWnd.cbxMikroskop.SelectedIndex)
                {
                    // Entries after the removed one move down by one: currentMik 1 and selection 3
                    // give 2.
                    cbxMik = this.MainWnd.cbxMikroskop.SelectedIndex - 1;
                }
                else
                {
                    // A selection before the removed entry keeps its index; no selection stays -1.
                    if (this.MainWnd.cbxMikroskop.SelectedIndex != -1)
                    {
                        cbxMik = this.MainWnd.cbxMikroskop.SelectedIndex;
                    }
                    else
                    {
                        cbxMik = -1;
                    }
                }
            }


            // The menu must hold one item per microscope, in list order, so the same index removes
            // the matching item.
            MainWnd.tsmiMikroskopkonfiguration.DropDownItems.RemoveAt(this.currentMik);

            //Mikroskop aus Datenbasis entfernen
            this.MainWnd.Microscopes.RemoveAt(this.currentMik);


            // Rebuilt from the updated list; Items.Clear drops the selection, which the next
            // assignment restores as cbxMik.
            this.MainWnd.cbxMikroskop.Items.Clear();
            for (int i = 0; i < this.MainWnd.Microscopes.Count; i++)
            {
                this.MainWnd.cbxMikroskop.Items.Add(((Microscope)this.MainWnd.Microscopes[i]).Scope);
            }

            //Weise Combobox-Index zu
            this.MainWnd.cbxMikroskop.SelectedIndex = cbxMik;

            //Beenden
            this.DialogResult = DialogResult.OK;
        }
    }
    #endregion

    private void groupBox2_Enter(object sender, EventArgs e)
    {

    }

    private void lstSelObjectives_SelectedIndexChanged(object sender, EventArgs e)
    {

    }

    private void btnSpeichern_Click(object sender, EventArgs e)
    {
        storeSettings();
    }

    /// <summary>
    /// Checks in order: at least one factor, at least one lens, a unique name, and a name that is
    /// not blank. The first failure shows a message and focuses the field at fault; on success the
    /// result is stored and the dialog closes with OK.
    /// </summary>
    private void storeSettings()
    {
        

        if (lstZusatz.Items.Count == 0) //mindestens ein Zusatzfaktor muss eingetragen sein
        {
            System.Windows.Forms.MessageBox.Show(
                "Es muss mindestens ein Zoomfaktor eingetragen werden.",
                "Fehlender Zoomfaktor",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
            this.txtZusatz.Focus();
        }
        else
        {
            if (lstObjectives.Items.Count == 0) //mindestens ein Objektiv muss eingetragenn sein
            {
                System.Windows.Forms.MessageBox.Show(
                    "Es muss mindestens ein Objektiv eingetragen werden.",
                    "Fehlendes Objektiv",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                this.lstSelObjectives.Focus();
            }
            else
            {
                int numbers = this.MainWnd.Microscopes.Count;

                if (this.compareWithExistingMiks(numbers, this.txtMikDescription.Text) == false)
                {

                    // Trim rejects names made of whitespace only.
                    if (txtMikDescription.Text.Trim() != "")
                    {
                        //insert a new scope
                        if (mikIsNew)
                        {
                            helper.Scope = txtMikDescription.Text;
                            // For a scope already added by btnOk_Click, mikIsNew is still true, so
                            // this adds helper a second time.
                            currentMik = MainWnd.Microscopes.Add(helper);

                            btnLoeschen.Enabled = true;
                        }
                        else
                        {
                            //update the existing scope
                            MainWnd.Microscopes.RemoveAt(currentMik);
                            helper.Scope = txtMikDescription.Text;
                            // The old entry was removed just before; inserting at currentMik keeps
                            // its position, so the menu and combo indices still line up.
                            MainWnd.Microscopes.Insert(currentMik, (Microscope)helper.Clone());
                        }
                        // Returns OK to the caller's ShowDialog and closes the dialog.
                        DialogResult = DialogResult.OK;

                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(
                            Res1.M91,
                            Res1.M1000,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        this.txtMikDescription.Focus();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(
                        Res1.M89,
                        Res1.M1000,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                    this.txtMikDescription.Focus();
                }
            }
        }


    }

    private void cfgMicroscope_KeyDown(object sender, KeyEventArgs e)
    {

    }

    private void cbxMirror_CheckedChanged(object sender, EventArgs e)
    {
        // Writes straight into the working copy; this is kept only if the user saves.
        this.helper.flipImage = this.cbxMirror.Checked;
    }

    private void rbtnµm_CheckedChanged(object sender, EventArgs e)
    {
        // Switching units fires both radio handlers; each writes both flags, so useµm and usemm
        // always end up opposite.
        helper.useµm = rbtnµm.Checked;
        helper.usemm = (!rbtnµm.Checked);
    }

    private void rbtnmm_CheckedChanged(object sender, EventArgs e)
    {
        helper.usemm = rbtnmm.Checked;
        helper.useµm = (!rbtnmm.Checked);
    }

  
    private void txtZusatz_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Return:
                // Marked handled before inserting, so Return adds the factor and nothing else
                // handles the key.
                e.Handled = true;
                this.tryInsertZoom();
                break;
        }
    }

    private void lstSelObjectives_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        tryInsertOjective();
    }

    private void lstSelObjectives_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Return:
                this.tryInsertOjective();
                e.Handled = true;   //KeyPress-Event wird nicht mehr ausgelöst
                break;
        }
    }

    private void losFocus()
    {
    }

    private void lstSelObjectives_Leave(object sender, EventArgs e)
    {

    }

    private void txtDescription_VisibleChanged(object sender, EventArgs e)
    {
    }

    private void label1_TextChanged(object sender, EventArgs e)
    {
    }
    #region KeyDown gegen ENTFERN Taste auf Objective-ListBox
    private void lstObjectives_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Delete:
                // Delete does nothing without a selection, since deleteObjectiveLens requires a
                // valid index.
                if (lstObjectives.SelectedIndex != -1)
                {
                    this.deleteObjectiveLens();
                }
                break;
        }
    }
    #endregion

    #region KeyDown gegen ENTFERN Taste auf Magnifikations-ListBox
    private void lstZusatz_KeyDown(object sender, KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Delete:
                if (lstZusatz.SelectedIndex != -1)
                {
                    this.deleteZoomFacotr();
                }
                break;
        }
    }
    #endregion



    #region DISPOSE
    /// <summary>
    /// components is never assigned in InitializeComponent, so only base disposal does any work.
    /// </summary>
    protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
    #region COMPONENTFORM
    /// <summary>
    /// Builds the controls and applies position and text from the form's resources. It fills the
    /// pick list with 32 resource strings and wires every handler. Layout is suspended during setup
    /// and resumed at the end, and KeyPreview lets the form see key presses before its controls.
    /// </summary>
    private void InitializeComponent(){


      this.label2 = new Label();
      this.txtMikDescription = new TextBox();
      this.btnBeenden = new Button();
      this.btnLoeschen = new Button();
      this.btnSpeichern = new Button();
      this.label3 = new Label();
      this.label4 = new Label();
      this.cbxMirror = new CheckBox();
      this.rbtnµm = new RadioButton();
      this.rbtnmm = new RadioButton();
      this.groupBox2 = new CustomGroupBox();
      this.btnZusatzEntfernen = new Button();
      this.btnZusatz = new Button();
      this.lstZusatz = new ListBox();
      this.txtZusatz = new TextBox();
      this.label1 = new Label();
      this.btnObjective = new Button();
      this.btnDelObjective = new Button();
      this.lstSelObjectives = new ListBox();
      this.lstObjectives = new ListBox();
      this.groupBox1 = new CustomGroupBox();
      this.label5 = new Label();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cfgMicroscope));
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      base.SuspendLayout();
      //
      //label2
      //
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      this.label2.Click += new EventHandler(this.label2_Click);
      //
      //txtMikDescription
      //
      resources.ApplyResources(this.txtMikDescription, "txtMikDescription");
      this.txtMikDescription.BorderStyle = BorderStyle.FixedSingle;
      this.txtMikDescription.Name = "txtMikDescription";
      //
      //btnBeenden
      //
      resources.ApplyResources(this.btnBeenden, "btnBeenden");
      this.btnBeenden.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnBeenden.Name = "btnBeenden";
      this.btnBeenden.UseVisualStyleBackColor = false;
      this.btnBeenden.Click += new EventHandler(this.btnBeenden_Click);
      //
      //btnLoeschen
      //
      resources.ApplyResources(this.btnLoeschen, "btnLoeschen");
      this.btnLoeschen.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnLoeschen.Name = "btnLoeschen";
      this.btnLoeschen.UseVisualStyleBackColor = false;
      this.btnLoeschen.Click += new EventHandler(this.btnLoeschen_Click);
      //
      //btnSpeichern
      //
      resources.ApplyResources(this.btnSpeichern, "btnSpeichern");
      this.btnSpeichern.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnSpeichern.Name = "btnSpeichern";
      this.btnSpeichern.UseVisualStyleBackColor = false;
      this.btnSpeichern.Click += new EventHandler(this.btnSpeichern_Click);
      //
      //label3
      //
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
  
      //
      //label4
      //
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
  
      //
      //cbxMirror
      //
      resources.ApplyResources(this.cbxMirror, "cbxMirror");
      this.cbxMirror.Name = "cbxMirror";
      this.cbxMirror.UseVisualStyleBackColor = true;
      this.cbxMirror.CheckedChanged += new EventHandler(this.cbxMirror_CheckedChanged);
      //
      //rbtnµm
      //
      resources.ApplyResources(this.rbtnµm, "rbtnµm");
      this.rbtnµm.Checked = true;
      this.rbtnµm.Name = "rbtnµm";
      this.rbtnµm.TabStop = true;
      this.rbtnµm.UseVisualStyleBackColor = true;
      this.rbtnµm.CheckedChanged += new EventHandler(this.rbtnµm_CheckedChanged);
      //
      //rbtnmm
      //
      resources.ApplyResources(this.rbtnmm, "rbtnmm");
      this.rbtnmm.Name = "rbtnmm";
      this.rbtnmm.UseVisualStyleBackColor = true;
      this.rbtnmm.CheckedChanged += new EventHandler(this.rbtnmm_CheckedChanged);
      //
      //groupBox2
      //
      resources.ApplyResources(this.groupBox2, "groupBox2");
      this.groupBox2.Controls.Add(this.btnZusatzEntfernen);
      this.groupBox2.Controls.Add(this.btnZusatz);
      this.groupBox2.Controls.Add(this.lstZusatz);
      this.groupBox2.Controls.Add(this.txtZusatz);
      this.groupBox2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.TabStop = false;
      //
      //btnZusatzEntfernen
      //
      resources.ApplyResources(this.btnZusatzEntfernen, "btnZusatzEntfernen");
      this.btnZusatzEntfernen.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnZusatzEntfernen.Name = "btnZusatzEntfernen";
      this.btnZusatzEntfernen.UseVisualStyleBackColor = false;
      this.btnZusatzEntfernen.Click += new EventHandler(this.btnZusatzEntfernen_Click);
      //
      //btnZusatz
      //
      resources.ApplyResources(this.btnZusatz, "btnZusatz");
      this.btnZusatz.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnZusatz.Name = "btnZusatz";
      this.btnZusatz.UseVisualStyleBackColor = false;
      this.btnZusatz.Click += new EventHandler(this.btnZusatz_Click);
      //
      //lstZusatz
      //
      resources.ApplyResources(this.lstZusatz, "lstZusatz");
      this.lstZusatz.BorderStyle = BorderStyle.FixedSingle;
      this.lstZusatz.FormattingEnabled = true;
      this.lstZusatz.Name = "lstZusatz";
      this.lstZusatz.SelectedIndexChanged += new EventHandler(this.lstZusatz_SelectedIndexChanged);
      this.lstZusatz.KeyDown += new KeyEventHandler(this.lstZusatz_KeyDown);
      //
      //txtZusatz
      //
      resources.ApplyResources(this.txtZusatz, "txtZusatz");
      this.txtZusatz.BorderStyle = BorderStyle.FixedSingle;
      this.txtZusatz.Name = "txtZusatz";
      this.txtZusatz.KeyDown += new KeyEventHandler(this.txtZusatz_KeyDown);
      //
      //label1
      //
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      this.label1.TextChanged += new EventHandler(this.label1_TextChanged);
      //
      //btnObjective
      //
      resources.ApplyResources(this.btnObjective, "btnObjective");
      this.btnObjective.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnObjective.Name = "btnObjective";
      this.btnObjective.UseVisualStyleBackColor = false;
      this.btnObjective.Click += new EventHandler(this.btnObjective_Click);
      //
      //btnDelObjective
      //
      resources.ApplyResources(this.btnDelObjective, "btnDelObjective");
      this.btnDelObjective.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnDelObjective.Name = "btnDelObjective";
      this.btnDelObjective.UseVisualStyleBackColor = false;
      this.btnDelObjective.Click += new EventHandler(this.btnDelObjective_Click);
      //
      //lstSelObjectives
      //
      resources.ApplyResources(this.lstSelObjectives, "lstSelObjectives");
      this.lstSelObjectives.BorderStyle = BorderStyle.None;
      this.lstSelObjectives.FormattingEnabled = true;

      this.lstSelObjectives.Items.AddRange(new Object[] { resources.GetString("lstSelObjectives.Items"), resources.GetString("lstSelObjectives.Items1"), resources.GetString("lstSelObjectives.Items2"), resources.GetString("lstSelObjectives.Items3"), resources.GetString("lstSelObjectives.Items4"), resources.GetString("lstSelObjectives.Items5"), resources.GetString("lstSelObjectives.Items6"), resources.GetString("lstSelObjectives.Items7"), resources.GetString("lstSelObjectives.Items8"), resources.GetString("lstSelObjectives.Items9"), resources.GetString("lstSelObjectives.Items10"), resources.GetString("lstSelObjectives.Items11"), resources.GetString("lstSelObjectives.Items12"), resources.GetString("lstSelObjectives.Items13"), resources.GetString("lstSelObjectives.Items14"), resources.GetString("lstSelObjectives.Items15"), resources.GetString("lstSelObjectives.Items16"), resources.GetString("lstSelObjectives.Items17"), resources.GetString("lstSelObjectives.Items18"), resources.GetString("lstSelObjectives.Items19"), resources.GetString("lstSelObjectives.Items20"), resources.GetString("lstSelObjectives.Items21"), resources.GetString("lstSelObjectives.Items22"), resources.GetString("lstSelObjectives.Items23"), resources.GetString("lstSelObjectives.Items24"), resources.GetString("lstSelObjectives.Items25"), resources.GetString("lstSelObjectives.Items26"), resources.GetString("lstSelObjectives.Items27"), resources.GetString("lstSelObjectives.Items28"), resources.GetString("lstSelObjectives.Items29"), resources.GetString("lstSelObjectives.Items30"), resources.GetString("lstSelObjectives.Items31") });
      this.lstSelObjectives.Name = "lstSelObjectives";
      this.lstSelObjectives.SelectedIndexChanged += new EventHandler(this.lstSelObjectives_SelectedIndexChanged);
      this.lstSelObjectives.KeyDown += new KeyEventHandler(this.lstSelObjectives_KeyDown);
      this.lstSelObjectives.Leave += new EventHandler(this.lstSelObjectives_Leave);
      this.lstSelObjectives.MouseDoubleClick += new MouseEventHandler(this.lstSelObjectives_MouseDoubleClick);
      //
      //lstObjectives
      //
      resources.ApplyResources(this.lstObjectives, "lstObjectives");
      this.lstObjectives.BorderStyle = BorderStyle.FixedSingle;
      this.lstObjectives.FormattingEnabled = true;
      this.lstObjectives.Name = "lstObjectives";
      this.lstObjectives.SelectedIndexChanged += new EventHandler(this.lstObjectives_SelectedIndexChanged);
      this.lstObjectives.KeyDown += new KeyEventHandler(this.lstObjectives_KeyDown);
      //
      //groupBox1
      //
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.lstObjectives);
      this.groupBox1.Controls.Add(this.lstSelObjectives);
      this.groupBox1.Controls.Add(this.btnDelObjective);
      this.groupBox1.Controls.Add(this.btnObjective);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
        //
        //label5
        //
        resources.ApplyResources(this.label5, "label5");
        this.label5.Name = "label5";

        //
        //cfgMicroscope
        //
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
        this.Controls.Add(this.rbtnmm);
        this.Controls.Add(this.rbtnµm);
        this.Controls.Add(this.cbxMirror);
        this.Controls.Add(this.label4);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.btnSpeichern);
        this.Controls.Add(this.btnLoeschen);
        this.Controls.Add(this.btnBeenden);
        this.Controls.Add(this.txtMikDescription);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.groupBox1);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "cfgMicroscope";
        this.FormClosed += new FormClosedEventHandler(this.MicroscopeConf_FormClosed);
        this.KeyDown += new KeyEventHandler(this.cfgMicroscope_KeyDown);
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      base.ResumeLayout(false);
      base.PerformLayout();

    }
    #endregion
    }
}
