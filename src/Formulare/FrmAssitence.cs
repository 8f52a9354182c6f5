/*
 * Runs a four-tab question wizard over pages supplied by an AssistenceCtl. Each tab loads a page
 * whose buttons are drawn as clickable panels in pnlQuestions. The selected button (buttonIndex)
 * has its questions rebuilt as rows in tableLayoutPanel1, one row per question with a TextBox or
 * ComboBox. Edits are written back to the question objects on every text or selection change, and
 * again before navigation, by mapping each control's table row to a question index. Next validates
 * the button's first question, steps through the buttons and then moves to the next tab, while
 * tabs other than the first can only be selected once the controller reports a file name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObsaTra.Basic;
using ObsaTra.Auswertung;
using ObsaTra.Model;
using ObsaTra.Model.Components;

namespace ObsaTra.Formulare
{
    public partial class FrmAssitence : Form
    {
        /// <summary>
        /// Index of the selected button within assitenceQuestionsPage.AssistenceQuestionButtons. It
        /// picks the highlighted panel, the questions shown in the table and the target of every
        /// save, and is reset to 0 whenever the tab changes.
        /// </summary>
        private int buttonIndex;
        /// <summary>
        /// Page for the active tab, taken from the controller; while it is null the button list
        /// stays empty and the table is only cleared.
        /// </summary>
        private AssitenceQuestionPage? assitenceQuestionsPage;
        private readonly AssistenceCtl myAssistenceCtl;
        /// <summary>
        /// The answer TextBox of the file-path question currently shown, which the folder picker
        /// writes into.
        /// </summary>
        private TextBox? textBoxDirectory;
        private System.ComponentModel.IContainer components;
        private Panel pnlAnswers;
        private ComboBox drpAnswer;
        private Label lblAnswer;
        private TextBox txtAnswer;
        private Label lblQuestion;
        private TabControl tcAssistence;
        private TabPage tabPageStep01;
        private Panel pnlButton;
        private Button btnSave;
        private Button btnNext;
        private Button btnPrev;
        private Panel pnlQuestions;
        private TabPage tabPageStep02;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblDrpAnswer;
        /// <summary>
        /// Replaced by a new button each time a file-path question row is built, so it refers to
        /// the latest one.
        /// </summary>
        public Button? btnSelectFilePath = new Button();
        private TabPage tabPageStep03;
        private TabPage tabPageStep04;

        /// <summary>
        /// Unselected button panels use BtnColor and the selected one BtnActiveColor.
        /// </summary>
        private readonly Color BtnColor = Color.LightSteelBlue;
        private readonly Color BtnTextColor = Color.White;
        private readonly Color BtnBorderColor = Color.WhiteSmoke;
        private readonly Color BtnActiveColor = Color.DeepSkyBlue;
        private readonly Color BtnActiveTextColor = Color.White;
        private readonly Color BtnActiveBorderColor = Color.White;

        /// <summary>
        /// Starts on page 1 and draws only the button list; the question table is filled in
        /// FrmAssitence_Shown. KeyPreview lets the form's key handlers see shortcuts before the
        /// focused control does.
        /// </summary>
        public FrmAssitence(AssistenceCtl assistenceCtl)
        {
            InitializeComponent();
            pnlQuestions.BackColor = System.Drawing.Color.SteelBlue;
            pnlAnswers.BackColor = SystemColors.ActiveCaption;
            myAssistenceCtl = assistenceCtl;
            assitenceQuestionsPage = myAssistenceCtl.GetAssitenceQuestionsPage1();
            // The designer's sample answer controls are hidden here, and the first table rebuild
            // removes them anyway because they sit in rows 1 and 4.
            txtAnswer.Visible = true;
            drpAnswer.Visible = false;
            btnSelectFilePath!.Visible = false;
            lblDrpAnswer.Visible = false;

            pnlQuestions.AutoScroll = true;
            this.KeyPreview = true;
            this.KeyDown += FrmAssitencerm_KeyDown;
            TranslateComponent();
            DisplaButtonPage();
        }

        /// <summary>
        /// Sets the tab and button captions from the Ausgabetexte texts; the third tab uses a fixed
        /// caption.
        /// </summary>
        private void TranslateComponent()
        {
            tabPageStep01.Text = Ausgabetexte.Hardwareversion;
            tabPageStep02.Text = Ausgabetexte.Count;
            tabPageStep03.Text = "Module oder Display";
            tabPageStep04.Text = Ausgabetexte.BaseSettings;

            btnPrev.Text = Ausgabetexte.Prev;
            btnNext.Text = Ausgabetexte.Next;

            btnSave.Text = Ausgabetexte.Save;
        }

        /// <summary>
        /// Rebuilds the button list from scratch with one 50-pixel panel per button, placed at 25 +
        /// 55*i so there is a 5-pixel gap; the third button (i = 2) starts at 135. The right label
        /// shows the answer of the button's first question, so every button must hold at least one
        /// question.
        /// </summary>
        private void DisplaButtonPage()
        {
            pnlQuestions.Controls.Clear();
            int yPosition = 25;

            if (assitenceQuestionsPage == null) return;

            for (int i = 0; i < assitenceQuestionsPage.AssistenceQuestionButtons.Count; i++)
            {
                Panel panel = new Panel
                {
                    Width = pnlQuestions.Width - 30,
                    Height = 50,
                    Top = yPosition,
                    Left = 5,
                    BorderStyle = BorderStyle.FixedSingle,
                    Tag = i 
                };

                // Colours are recomputed on every rebuild, which is how a new selection gets
                // highlighted.
                panel.BackColor = (i == buttonIndex) ? BtnActiveColor : BtnColor;

                Label leftLabel = new Label
                {
                    Text = assitenceQuestionsPage.AssistenceQuestionButtons[i].ButtonLeftText,
                    AutoSize = false,
                    TextAlign = ContentAlignment.MiddleLeft,
                    Dock = DockStyle.Left,
                    Width = (panel.Width / 2) - 10
                };

                Label rightLabel = new Label
                {
                    Text = assitenceQuestionsPage.AssistenceQuestionButtons[i].AssitenceQuestions[0].GetAnswer(),
                    AutoSize = false,
                    TextAlign = ContentAlignment.MiddleRight,
                    Dock = DockStyle.Right,
                    Width = (panel.Width / 2) - 10
                };

                panel.Controls.Add(leftLabel);
                panel.Controls.Add(rightLabel);
                pnlQuestions.Controls.Add(panel);

                // Handlers read the index from panel.Tag, which is fixed per panel, because the
                // for-loop variable i is shared by all iterations and would hold the final count
                // by the time a click happens.
                leftLabel.Click += (s, e) =>
                {
                    buttonIndex = (int)panel.Tag;
                    ButtonClick();
                };

                rightLabel.Click += (s, e) =>
                {
                    buttonIndex = (int)panel.Tag;
                    ButtonClick();
                };

                panel.Click += (s, e) =>
                {
                    buttonIndex = (int)panel.Tag;
                    ButtonClick();
                };

                yPosition += 55;
            }
        }

        /// <summary>
        /// Switching buttons does not save first; answers are already stored on each edit by
        /// TxtAnswer_TextChanged and DrpAnswer_SelectedIndexChanged.
        /// </summary>
        private void ButtonClick()
        {
            DisplaButtonPage();
            DisplaButtonQuestions();
        }

        /// <summary>
        /// Rebuilds tableLayoutPanel1 for the selected button. Row 0 keeps the heading lblQuestion
        /// and row k (from 1) holds question k-1, which is the mapping SaveQuestionOfButton relies
        /// on.
        /// </summary>
        private void DisplaButtonQuestions()
        {
            // Die tableLayutPanel1 säubern
            while (tableLayoutPanel1.RowCount > 1)
            {
                // The last row's controls and its RowStyle are removed together so RowStyles stays
                // in step with RowCount; iterating backwards keeps the indexes valid while
                // removing.
                int lastRow = tableLayoutPanel1.RowCount - 1;
                for (int i = tableLayoutPanel1.Controls.Count - 1; i >= 0; i--)
                {
                    if (tableLayoutPanel1.GetRow(tableLayoutPanel1.Controls[i]) == lastRow)
                    {
                        tableLayoutPanel1.Controls.RemoveAt(i);
                    }
                }
                tableLayoutPanel1.RowStyles.RemoveAt(lastRow);
                tableLayoutPanel1.RowCount--;
            }

            // An empty page or an index past the end leaves only the heading row.
            if (assitenceQuestionsPage == null || buttonIndex >= assitenceQuestionsPage.AssistenceQuestionButtons.Count)
            {
                return;
            }

            AssitenceQuestionButton assitenceQuestionButton = assitenceQuestionsPage.AssistenceQuestionButtons[buttonIndex];


            Control? toFocus = null;

            lblQuestion.Text = assitenceQuestionButton.DescriptionR;

            // TableLayoutPanel1 mit Question und Antworten füllen
            foreach (AssitenceQuestion assitenceQuestion in assitenceQuestionButton.AssitenceQuestions)
            {
                // Anzahl an Rows bekommen
                int newRow = tableLayoutPanel1.RowCount;

                // Zeilenhöhe AutoSize
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                // Rows hinzufügen:
                tableLayoutPanel1.RowCount++;

                // Controls erstellen
                Label questionLabel = new Label
                {
                    Text = assitenceQuestion.Question,
                    Anchor = AnchorStyles.Left, 
                    AutoSize = true
                };

                // Types outside these cases still get a row, so later row numbers keep matching
                // question indexes, but no controls are added for it.
                switch (assitenceQuestion.QuestionType)
                {
                    case QuestionType.STRING:
                    case QuestionType.NUMBER:
                    case QuestionType.BOOL:
                        {
                            TextBox answerTextBox = new TextBox
                            {
                                Text = assitenceQuestion.GetAnswer(),
                                Anchor = AnchorStyles.Left,
                                Dock = DockStyle.Fill
                            };

                            // The handler is attached after Text is set, so filling the box does
                            // not trigger a save while the table is half built.
                            answerTextBox.TextChanged += TxtAnswer_TextChanged;

                            tableLayoutPanel1.Controls.Add(questionLabel, 0, newRow);
                            tableLayoutPanel1.Controls.Add(answerTextBox, 1, newRow);

                            if (toFocus is null)
                            {
                                toFocus = answerTextBox;
                            }

                            // For the file-path question a folder button goes into column 2 of the
                            // same row; SaveQuestionOfButton ignores it because it is neither a
                            // TextBox nor a ComboBox.
                            if (assitenceQuestion.Question == Ausgabetexte.FilePath)
                                {
                                btnSelectFilePath = new Button();
                                btnSelectFilePath.Anchor = AnchorStyles.Left;
                                btnSelectFilePath.AutoSize = true;
                                btnSelectFilePath.BackColor = SystemColors.ControlLight;
                                btnSelectFilePath.Image = Properties.Resources.folder_16px;
                                btnSelectFilePath.Location = new Point(588, 43);
                                btnSelectFilePath.Name = "btnSelectFilePath";
                                btnSelectFilePath.Size = new Size(36, 25);
                                btnSelectFilePath.TextAlign = ContentAlignment.MiddleRight;
                                btnSelectFilePath.UseVisualStyleBackColor = false;
                                btnSelectFilePath.Click += BtnSelectFilePath_Click;
                                

                                tableLayoutPanel1.Controls.Add(btnSelectFilePath, 2, newRow);
                                textBoxDirectory = answerTextBox;
                            }
                            break;
                        }
                    case QuestionType.SELECTION:
                        {
                            ComboBox answerComboBox = new ComboBox
                            {
                                Dock = DockStyle.Fill,
                                Anchor = AnchorStyles.Left,
                                DropDownStyle = ComboBoxStyle.DropDownList,
                            };
                            answerComboBox.Items.AddRange(assitenceQuestion.AvailableAnswers.ToArray());
                            // Only AvailableAnswers can be chosen in a DropDownList, and the
                            // handler is attached only after the stored answer is selected.
                            answerComboBox.SelectedItem = assitenceQuestion.GetAnswer();
                            answerComboBox.SelectedIndexChanged += DrpAnswer_SelectedIndexChanged;
                            tableLayoutPanel1.Controls.Add(questionLabel, 0, newRow);
                            tableLayoutPanel1.Controls.Add(answerComboBox, 1, newRow);
                            if (toFocus is null)
                            {
                                toFocus = answerComboBox;
                            }
                            break;
                        }
                }
            }

            // One more empty row follows the questions; the next rebuild removes it with the rest.
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.RowCount++;
            // Focus goes to the first answer control so typing and Enter work at once.
            toFocus?.Focus();
        }

        /// <summary>
        /// Saves the table into the selected button, then validates only its first question. On
        /// success it moves to the next button, or from the last button advances the tab via
        /// SetNextTapPage; a failed check keeps the current button. buttonIndex must point at an
        /// existing button, since it is read before any range check.
        /// </summary>
        private void BtnNextButton_Click(object sender, EventArgs e) 
        {
            if (assitenceQuestionsPage == null)
            {
                return;
            }
            AssitenceQuestionButton assitenceQuestionButton = assitenceQuestionsPage.AssistenceQuestionButtons[buttonIndex];
            SaveQuestionOfButton(assitenceQuestionButton);

            // The save above runs first so the question holds what is currently typed.
            if(this.DataValid(assitenceQuestionButton.AssitenceQuestions[0]))
            { 
                if (buttonIndex < assitenceQuestionsPage.AssistenceQuestionButtons.Count - 1)
                {
                    buttonIndex++;
                    DisplaButtonPage();
                    DisplaButtonQuestions();
                }
                else if(buttonIndex == assitenceQuestionsPage.AssistenceQuestionButtons.Count - 1)
                {
                    SaveQuestionOfButton(assitenceQuestionsPage.AssistenceQuestionButtons[buttonIndex]);
                    SetNextTapPage();
                }
            }
        }

        /// <summary>
        /// Saves without validating and moves one button back; on the first button it only saves
        /// and stays.
        /// </summary>
        private void BtPreviosButton_Click(object sender, EventArgs e)
        {
            if (assitenceQuestionsPage == null)
            {
                return;
            }
            SaveQuestionOfButton(assitenceQuestionsPage.AssistenceQuestionButtons[buttonIndex]);
            if (buttonIndex > 0)
            {
                buttonIndex--;
                DisplaButtonPage();
                DisplaButtonQuestions();
            }
        }

        /// <summary>
        /// Returns false and shows the question's message if its own check fails. For the file-name
        /// question it builds the target path from the controller's FilePath and FileName answers,
        /// e.g. C:\out and plant give C:\out\plant, before SetSscExtension applies the extension
        /// from the NewVersion answer. If that file exists, the user is asked with the bare file
        /// name in place of {0}, and only Yes lets navigation go on.
        /// </summary>
        private bool DataValid(AssitenceQuestion assitenceQuestion)
        {
            if (assitenceQuestion.DataValid())
            {
                if (assitenceQuestion.Question.Equals(Ausgabetexte.FileName))
                {
                    string filepath = FileUtilities.SetSscExtension(
                        Path.Combine(myAssistenceCtl.FilePath.GetAnswerString(), myAssistenceCtl.FileName.GetAnswerString()),
                        myAssistenceCtl.NewVersion.GetAnswerString());

                    if (File.Exists(filepath))
                    {
                        return MessageBox.Show(Ausgabetexte.AskFileReplace.Replace("{0}", Path.GetFileName(filepath)),
                            Ausgabetexte.Question, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                    }
                }

                return true;
            }
            else
            {
                MessageBox.Show(assitenceQuestion.GetSscMessage().MessageText);
                return false;
            }
        }

        /// <summary>
        /// Enter acts as Next, and SuppressKeyPress keeps the key from also reaching the focused
        /// control.
        /// </summary>
        private void FrmAssitence_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true; 
                BtnNextButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Copies every answer control in the table into the button's questions, using row - 1 as
        /// the question index, so it must be called with the button whose questions are currently
        /// displayed. TextBox text is stored as is; a ComboBox with nothing selected leaves its
        /// answer unchanged; labels and the folder button are skipped.
        /// </summary>
        private void SaveQuestionOfButton(AssitenceQuestionButton assistenceQuestionButton)
        {
            foreach (Control control in tableLayoutPanel1.Controls)
            {
                int row = tableLayoutPanel1.GetRow(control);
                // First row is question.
                if (row != 0)
                {
                    AssitenceQuestion assitenceQuestion = assistenceQuestionButton.AssitenceQuestions[row - 1];
                    if (control is TextBox textBox)
                    {
                        assitenceQuestion.SetAnswer(textBox.Text);
                    }
                    else if (control is ComboBox comboBox && comboBox.SelectedItem != null)
                    {
                        assitenceQuestion.SetAnswer(comboBox.SelectedItem.ToString()!);
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+S and Ctrl+N both behave like Next, and Ctrl+P like Previous; the handler is
        /// attached to the form and to the tab control.
        /// </summary>
        private void FrmAssitencerm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.S || e.KeyCode == Keys.N)
                {
                    e.Handled = true;
                    this.BtnNextButton_Click(sender, e);
                }
            }

            if (e.Control)
            {
                if (e.KeyCode == Keys.P)
                {
                    e.Handled = true;
                    this.BtPreviosButton_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Fills the question table once the form is visible, which the constructor leaves out.
        /// </summary>
        private void FrmAssitence_Shown(object sender, EventArgs e)
        {
            DisplaButtonPage();
            DisplaButtonQuestions();
        }

        /// <summary>
        /// Stores the current button's answers and moves straight to the next tab, without
        /// validating or visiting the remaining buttons; on the fourth tab this finishes the
        /// wizard.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (assitenceQuestionsPage == null)
            {
                return;
            }
            SaveQuestionOfButton(assitenceQuestionsPage.AssistenceQuestionButtons[buttonIndex]);
            SetNextTapPage();
        }

        /// <summary>
        /// Page 2 leads to page 3 only when the controller provides a third page, otherwise
        /// straight to page 4. On page 4 the configuration is created, DialogResult is set to OK
        /// and the form closes. Setting SelectedTab raises Selecting, which may cancel the switch,
        /// and then SelectedIndexChanged, which loads the new page.
        /// </summary>
        private void SetNextTapPage()
        {
            if (IsPage1Active())
            {
                tcAssistence.SelectedTab = tabPageStep02;
                return;
            }

            if (IsPage2Active())
            {
                if(myAssistenceCtl.GetAssitenceQuestionsPage3() != null) 
                    tcAssistence.SelectedTab = tabPageStep03;
                else 
                    tcAssistence.SelectedTab = tabPageStep04;
                return;
            }

            if (IsPage3Active())
            {
                tcAssistence.SelectedTab = tabPageStep04;
                return;
            }

            if (IsPage4Active())
            {
                this.myAssistenceCtl.CreateConfigPart4();
                DialogResult = DialogResult.OK;
                Close();  // Schließt das Formular
            }
        }

        /// <summary>
        /// The tab checks compare SelectedTab with the page objects, so they do not depend on tab
        /// order.
        /// </summary>
        private bool IsPage1Active()
        {
            return tcAssistence.SelectedTab == tabPageStep01;
        }

        private bool IsPage2Active()
        {
            return tcAssistence.SelectedTab == tabPageStep02;
        }

        private bool IsPage3Active()
        {
            return tcAssistence.SelectedTab == tabPageStep03;
        }

        private bool IsPage4Active()
        {
            return tcAssistence.SelectedTab == tabPageStep04;
        }

        /// <summary>
        /// Starts every newly selected tab on its first button and loads that tab's page from the
        /// controller before redrawing; a null page leaves both panels empty.
        /// </summary>
        private void TcAssisitence_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonIndex = 0;

            if (IsPage1Active())
            {
                assitenceQuestionsPage = myAssistenceCtl.GetAssitenceQuestionsPage1();
            }

            if (IsPage2Active())
            {
                assitenceQuestionsPage = myAssistenceCtl.GetAssitenceQuestionsPage2();
            }

            if (IsPage3Active())
            {
                assitenceQuestionsPage = myAssistenceCtl.GetAssitenceQuestionsPage3();
            }

            if (IsPage4Active())
            {
                assitenceQuestionsPage = myAssistenceCtl.GetAssitenceQuestionPage4();
            }

            DisplaButtonPage();
            DisplaButtonQuestions();
        }

        /// <summary>
        /// Blocks any tab but the first until the controller reports a file name, whether the
        /// switch comes from a click or from SetNextTapPage.
        /// </summary>
        private void TcAssistence_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPage != tabPageStep01 && !myAssistenceCtl.HasFileName())
            {
                MessageBox.Show("Wechsel zu Tab 2 oder Tab 3 noch nicht erlaubt! Füllen Sie erst Seite 1 aus!", "Warnung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opens a folder picker starting from txtAnswer's text, and a null result changes nothing.
        /// Setting textBoxDirectory.Text raises its TextChanged handler, which saves the chosen
        /// path into the question.
        /// </summary>
        private void BtnSelectFilePath_Click(object sender, EventArgs e)
        {
            string directoryPath = DialogHelper.PickFolder(txtAnswer.Text, null);
            if (directoryPath != null)
            {
                if (textBoxDirectory != null)
                    textBoxDirectory.Text = directoryPath;
            }
        }

        /// <summary>
        /// Saves the whole displayed button on each keystroke, so answers survive switching buttons
        /// or tabs without pressing Next.
        /// </summary>
        private void TxtAnswer_TextChanged(object sender, EventArgs e)
        {
            if(assitenceQuestionsPage is null || buttonIndex < 0)
            {
                return;
            }

            var button = assitenceQuestionsPage.AssistenceQuestionButtons[buttonIndex];
            SaveQuestionOfButton(button);
        }

        /// <summary>
        /// Same save as TxtAnswer_TextChanged, triggered by a new selection.
        /// </summary>
        private void DrpAnswer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (assitenceQuestionsPage is null || buttonIndex < 0)
            {
                return;
            }

            AssitenceQuestionButton button = assitenceQuestionsPage.AssistenceQuestionButtons[buttonIndex];
            SaveQuestionOfButton(button);
        }

        /// <summary>
        /// Disposes the designer container before the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the static layout: a tab strip on top, the button list filling the left, the
        /// answer panel docked right and the navigation buttons at the bottom. The table has an
        /// auto-width label column, a stretching answer column and fixed 271- and 40-pixel columns,
        /// and its sample rows are cleared by the first DisplaButtonQuestions call.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlAnswers = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.txtAnswer = new System.Windows.Forms.TextBox();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.drpAnswer = new System.Windows.Forms.ComboBox();
            this.lblDrpAnswer = new System.Windows.Forms.Label();
            this.btnSelectFilePath = new System.Windows.Forms.Button();
            this.tcAssistence = new System.Windows.Forms.TabControl();
            this.tabPageStep01 = new System.Windows.Forms.TabPage();
            this.tabPageStep02 = new System.Windows.Forms.TabPage();
            this.tabPageStep03 = new System.Windows.Forms.TabPage();
            this.tabPageStep04 = new System.Windows.Forms.TabPage();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.pnlQuestions = new System.Windows.Forms.Panel();
            this.pnlAnswers.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tcAssistence.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            this.pnlAnswers.BackColor = System.Drawing.Color.PeachPuff;
            this.pnlAnswers.Controls.Add(this.tableLayoutPanel1);
            this.pnlAnswers.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAnswers.Location = new System.Drawing.Point(466, 25);
            this.pnlAnswers.Name = "pnlAnswers";
            this.pnlAnswers.Size = new System.Drawing.Size(947, 346);
            this.pnlAnswers.TabIndex = 13;
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 271F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.lblQuestion, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtAnswer, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblAnswer, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.drpAnswer, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblDrpAnswer, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnSelectFilePath, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 59);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(905, 155);
            this.tableLayoutPanel1.TabIndex = 18;
            this.lblQuestion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblQuestion.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblQuestion, 3);
            this.lblQuestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestion.Location = new System.Drawing.Point(3, 12);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(333, 16);
            this.lblQuestion.TabIndex = 13;
            this.lblQuestion.Text = "lblQuestion --> Hier soll die Frage ausgegeben werden";
            this.txtAnswer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAnswer.Location = new System.Drawing.Point(97, 45);
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.Size = new System.Drawing.Size(485, 20);
            this.txtAnswer.TabIndex = 14;
            this.txtAnswer.TextChanged += new System.EventHandler(this.TxtAnswer_TextChanged);
            this.lblAnswer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnswer.Location = new System.Drawing.Point(3, 47);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Size = new System.Drawing.Size(66, 16);
            this.lblAnswer.TabIndex = 15;
            this.lblAnswer.Text = "lblAnswer";
            this.drpAnswer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.drpAnswer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drpAnswer.FormattingEnabled = true;
            this.drpAnswer.Location = new System.Drawing.Point(97, 74);
            this.drpAnswer.Name = "drpAnswer";
            this.drpAnswer.Size = new System.Drawing.Size(209, 21);
            this.drpAnswer.TabIndex = 16;
            this.drpAnswer.SelectedIndexChanged += new System.EventHandler(this.DrpAnswer_SelectedIndexChanged);
            this.lblDrpAnswer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDrpAnswer.AutoSize = true;
            this.lblDrpAnswer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDrpAnswer.Location = new System.Drawing.Point(3, 76);
            this.lblDrpAnswer.Name = "lblDrpAnswer";
            this.lblDrpAnswer.Size = new System.Drawing.Size(88, 16);
            this.lblDrpAnswer.TabIndex = 18;
            this.lblDrpAnswer.Text = "lblDrpAnswer";
            this.btnSelectFilePath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelectFilePath.AutoSize = true;
            this.btnSelectFilePath.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnSelectFilePath.Image = Properties.Resources.folder_16px;
            this.btnSelectFilePath.Location = new System.Drawing.Point(597, 43);
            this.btnSelectFilePath.Name = "btnSelectFilePath";
            this.btnSelectFilePath.Size = new System.Drawing.Size(34, 25);
            this.btnSelectFilePath.TabIndex = 19;
            this.btnSelectFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectFilePath.UseVisualStyleBackColor = false;
            this.btnSelectFilePath.Click += new System.EventHandler(this.BtnSelectFilePath_Click);
            this.tcAssistence.Controls.Add(this.tabPageStep01);
            this.tcAssistence.Controls.Add(this.tabPageStep02);
            this.tcAssistence.Controls.Add(this.tabPageStep03);
            this.tcAssistence.Controls.Add(this.tabPageStep04);
            this.tcAssistence.Dock = System.Windows.Forms.DockStyle.Top;
            this.tcAssistence.Location = new System.Drawing.Point(3, 0);
            this.tcAssistence.Name = "tcAssistence";
            this.tcAssistence.SelectedIndex = 0;
            this.tcAssistence.Size = new System.Drawing.Size(1410, 25);
            this.tcAssistence.TabIndex = 17;
            this.tcAssistence.SelectedIndexChanged += new System.EventHandler(this.TcAssisitence_SelectedIndexChanged);
            this.tcAssistence.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.TcAssistence_Selecting);
            this.tcAssistence.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAssitencerm_KeyDown);
            this.tabPageStep01.Location = new System.Drawing.Point(4, 22);
            this.tabPageStep01.Name = "tabPageStep01";
            this.tabPageStep01.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep01.Size = new System.Drawing.Size(1402, 0);
            this.tabPageStep01.TabIndex = 0;
            this.tabPageStep01.Text = "tabPageStep01";
            this.tabPageStep01.UseVisualStyleBackColor = true;
            this.tabPageStep02.Location = new System.Drawing.Point(4, 22);
            this.tabPageStep02.Name = "tabPageStep02";
            this.tabPageStep02.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep02.Size = new System.Drawing.Size(1402, 0);
            this.tabPageStep02.TabIndex = 1;
            this.tabPageStep02.Text = "tabPageStep02";
            this.tabPageStep02.UseVisualStyleBackColor = true;
            this.tabPageStep03.Location = new System.Drawing.Point(4, 22);
            this.tabPageStep03.Name = "tabPageStep03";
            this.tabPageStep03.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep03.Size = new System.Drawing.Size(1402, 0);
            this.tabPageStep03.TabIndex = 2;
            this.tabPageStep03.Text = "Display oder Module";
            this.tabPageStep03.UseVisualStyleBackColor = true;
            this.tabPageStep04.Location = new System.Drawing.Point(4, 22);
            this.tabPageStep04.Name = "tabPageStep04";
            this.tabPageStep04.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageStep04.Size = new System.Drawing.Size(1402, 0);
            this.tabPageStep04.TabIndex = 3;
            this.tabPageStep04.Text = "tabPageStep04";
            this.tabPageStep04.UseVisualStyleBackColor = true;
            this.pnlButton.Controls.Add(this.btnSave);
            this.pnlButton.Controls.Add(this.btnNext);
            this.pnlButton.Controls.Add(this.btnPrev);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(3, 371);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Padding = new System.Windows.Forms.Padding(5);
            this.pnlButton.Size = new System.Drawing.Size(1410, 57);
            this.pnlButton.TabIndex = 15;
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Image = Properties.Resources.Speichern_On_32px;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(1293, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(112, 47);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "btnSave";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.BtnSave_Click);
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNext.Image = Properties.Resources.Arrow_right;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.Location = new System.Drawing.Point(106, 5);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(96, 47);
            this.btnNext.TabIndex = 5;
            this.btnNext.Text = "btnNext";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.BtnNextButton_Click);
            this.btnPrev.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrev.Image = Properties.Resources.Arrow_Left;
            this.btnPrev.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrev.Location = new System.Drawing.Point(5, 5);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(101, 47);
            this.btnPrev.TabIndex = 4;
            this.btnPrev.Text = "btnPrev";
            this.btnPrev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.BtPreviosButton_Click);
            this.pnlQuestions.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlQuestions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlQuestions.Location = new System.Drawing.Point(3, 25);
            this.pnlQuestions.Name = "pnlQuestions";
            this.pnlQuestions.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnlQuestions.Size = new System.Drawing.Size(463, 346);
            this.pnlQuestions.TabIndex = 14;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1416, 431);
            this.Controls.Add(this.pnlQuestions);
            this.Controls.Add(this.pnlAnswers);
            this.Controls.Add(this.pnlButton);
            this.Controls.Add(this.tcAssistence);
            this.Name = "FrmAssitence";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Text = "FrmAssitence";
            this.Shown += new System.EventHandler(this.FrmAssitence_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmAssitence_KeyDown);
            this.pnlAnswers.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tcAssistence.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

}
