namespace Velreto.Client.MDS3.Questions
{
    partial class GG0130A : MDS3QuestionBase
    {
        public override void Initialize()
        {

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.mlstQuestions = new System.Collections.Generic.List<MDS3Question>(38);

            //Define the question id and the name.           
            this.AddQuestion(new MDS3Question("GG0130A1", "Eating - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0130A2", "Eating - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0130B1", "Oral hygiene - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0130B2", "Oral hygiene - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0130C1", "Toileting hygeine - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0130C2", "Toileting hygeine - Disharge Goal"));

            this.AddQuestion(new MDS3Question("GG0130A3", "Eating - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0130B3", "Oral hygiene - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0130C3", "Toileting hygeine - Disharge Perfomance"));

            this.AddQuestion(new MDS3Question("GG0170B1", "Sit to lying - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170B2", "Sit to lying - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170C1", "Lying to sitting on side of bed - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170C2", "Lying to sitting on side of bed - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170D1", "Sit to stand - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170D2", "Sit to stand - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170E1", "Chair/bed-to-chair transfer - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170E2", "Chair/bed-to-chair transfer - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170F1", "Toilet transfer - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170F2", "Toilet transfer - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170H1", "Does the resident walk?"));
            this.AddQuestion(new MDS3Question("GG0170J1", "Walk 50 feet with two turns - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170J2", "Walk 50 feet with two turns - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170K1", "Walk 150 feet - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170K2", "Walk 150 feet - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170Q1", "Does the resident use a wheelchair/scooter?"));
            this.AddQuestion(new MDS3Question("GG0170R1", "Wheel 50 feet with two turns - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170R2", "Wheel 50 feet with two turns - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170RR1", "Indicate the type of wheelchair/scooter used."));
            this.AddQuestion(new MDS3Question("GG0170S1", "Wheel 150 feet - Admission Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170S2", "Wheel 150 feet - Disharge Goal"));
            this.AddQuestion(new MDS3Question("GG0170SS1", "Indicate the type of wheelchair/scooter used"));

            this.AddQuestion(new MDS3Question("GG0170B3", "Sit to lying - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170C3", "Lying to sitting on side of bed - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170D3", "Sit to stand - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170E3", "Chair/bed-to-chair transfer - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170F3", "Toilet transfer - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170H3", "Does the resident walk?"));
            this.AddQuestion(new MDS3Question("GG0170J3", "Walk 50 feet with two turns - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170K3", "Walk 150 feet - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170Q3", "Does the resident use a wheelchair/scooter?"));
            this.AddQuestion(new MDS3Question("GG0170R3", "Wheel 50 feet with two turns - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170RR3", "Indicate the type of wheelchair/scooter used."));
            this.AddQuestion(new MDS3Question("GG0170S3", "Wheel 150 feet - Disharge Perfomance"));
            this.AddQuestion(new MDS3Question("GG0170SS3", "Indicate the type of wheelchair/scooter"));

            //construct answer lists
            System.Collections.Generic.List<MDS3Answer> AnswerList1 =
               new System.Collections.Generic.List<MDS3Answer>(11);
            AnswerList1.Add(new MDS3Answer(@"", @""));
            AnswerList1.Add(new MDS3Answer(@"06", @"Independent"));
            AnswerList1.Add(new MDS3Answer(@"05", @"Setup or clean-up assistance"));
            AnswerList1.Add(new MDS3Answer(@"04", @"Supervision or touching assistance"));
            AnswerList1.Add(new MDS3Answer(@"03", @"Partial/moderate assistance"));
            AnswerList1.Add(new MDS3Answer(@"02", @"Substantial/maximal assistance"));
            AnswerList1.Add(new MDS3Answer(@"01", @"Dependent"));
            AnswerList1.Add(new MDS3Answer(@"07", @"Activity occurred only once or twice"));
            AnswerList1.Add(new MDS3Answer(@"09", @"Activity did not occur"));
            AnswerList1.Add(new MDS3Answer(@"88", @"Not attempted due to medical condition or safety concerns."));
            AnswerList1.Add(new MDS3Answer(@"-", @"Not assessed/no information"));

            System.Collections.Generic.List<MDS3Answer> AnswerList2 =
            new System.Collections.Generic.List<MDS3Answer>(9);
            AnswerList2.Add(new MDS3Answer(@"", @""));
            AnswerList2.Add(new MDS3Answer(@"06", @"Independent"));
            AnswerList2.Add(new MDS3Answer(@"05", @"Setup or clean-up assistance"));
            AnswerList2.Add(new MDS3Answer(@"04", @"Supervision or touching assistance"));
            AnswerList2.Add(new MDS3Answer(@"03", @"Partial/moderate assistance"));
            AnswerList2.Add(new MDS3Answer(@"02", @"Substantial/maximal assistance"));
            AnswerList2.Add(new MDS3Answer(@"01", @"Dependent"));
            AnswerList2.Add(new MDS3Answer(@"-", @"Not assessed/no information"));

            System.Collections.Generic.List<MDS3Answer> AnswerList3 =
            new System.Collections.Generic.List<MDS3Answer>(5);
            AnswerList3.Add(new MDS3Answer(@"", @""));
            AnswerList3.Add(new MDS3Answer(@"0", @"No, and walking goal is not clinically indicated"));
            AnswerList3.Add(new MDS3Answer(@"1", @"No, and walking goal is clinically indicated"));
            AnswerList3.Add(new MDS3Answer(@"2", @"Yes"));
            AnswerList3.Add(new MDS3Answer(@"-", @"Not assessed/no information"));

            System.Collections.Generic.List<MDS3Answer> AnswerList4 =
           new System.Collections.Generic.List<MDS3Answer>(4);
            AnswerList4.Add(new MDS3Answer(@"", @""));
            AnswerList4.Add(new MDS3Answer(@"0", @"No"));           
            AnswerList4.Add(new MDS3Answer(@"2", @"Yes"));
            AnswerList4.Add(new MDS3Answer(@"-", @"Not assessed/no information"));


             System.Collections.Generic.List<MDS3Answer> AnswerList5 =
            new System.Collections.Generic.List<MDS3Answer>(4);
            AnswerList5.Add(new MDS3Answer(@"", @""));
            AnswerList5.Add(new MDS3Answer(@"0", @"No"));
            AnswerList5.Add(new MDS3Answer(@"1", @"Yes"));            
            AnswerList5.Add(new MDS3Answer(@"-", @"Not assessed/no information"));


             System.Collections.Generic.List<MDS3Answer> AnswerList6 =
            new System.Collections.Generic.List<MDS3Answer>(4);
            AnswerList6.Add(new MDS3Answer(@"", @""));
            AnswerList6.Add(new MDS3Answer(@"1", @"Manual"));
            AnswerList6.Add(new MDS3Answer(@"2", @"Automatic"));           
            AnswerList6.Add(new MDS3Answer(@"-", @"Not assessed/no information"));

          

            //Initialize each question
            foreach (MDS3Question oQuestion in this.mlstQuestions)
            {
                //set the answer list style for each question.
                oQuestion.AnswerStyle = AnswerListStyle.Dropdown;

                if ((oQuestion.QuestionID == "GG0170H1"))
                    oQuestion.AvailableAnswers.AddRange(AnswerList3);
                else if ((oQuestion.QuestionID == "GG0170H3"))
                    oQuestion.AvailableAnswers.AddRange(AnswerList4);
              else  if ((oQuestion.QuestionID == "GG0170Q1") || (oQuestion.QuestionID == "GG0170Q3"))
                    oQuestion.AvailableAnswers.AddRange(AnswerList5);
              else if ((oQuestion.QuestionID == "GG0170RR1") || (oQuestion.QuestionID == "GG0170RR3") || (oQuestion.QuestionID == "GG0170SS1") || (oQuestion.QuestionID == "GG0170SS3"))
                    oQuestion.AvailableAnswers.AddRange(AnswerList6);
                else if ((oQuestion.QuestionID == "GG0130A2") || (oQuestion.QuestionID == "GG0130B2") || (oQuestion.QuestionID == "GG0130C2") || (oQuestion.QuestionID == "GG0170B2")
                    || (oQuestion.QuestionID == "GG0170C2") || (oQuestion.QuestionID == "GG0170D2") || (oQuestion.QuestionID == "GG0170E2") || (oQuestion.QuestionID == "GG0170F2") || (oQuestion.QuestionID == "GG0170J2") || (oQuestion.QuestionID == "GG0170K2") || (oQuestion.QuestionID == "GG0170R2") || (oQuestion.QuestionID == "GG0170S2"))
                    oQuestion.AvailableAnswers.AddRange(AnswerList2);
                else
                    oQuestion.AvailableAnswers.AddRange(AnswerList1);
            }
            foreach (MDS3Answer oanswer in AnswerList1)
            {
                GG0130A1.Items.Add(oanswer.AnswerCode);
                GG0130A3.Items.Add(oanswer.AnswerCode);
                GG0130B1.Items.Add(oanswer.AnswerCode);
                GG0130B3.Items.Add(oanswer.AnswerCode);
                GG0130C1.Items.Add(oanswer.AnswerCode);
                GG0130C3.Items.Add(oanswer.AnswerCode);
                GG0170B1.Items.Add(oanswer.AnswerCode); 
                GG0170B3.Items.Add(oanswer.AnswerCode);
                GG0170C1.Items.Add(oanswer.AnswerCode);
                GG0170C3.Items.Add(oanswer.AnswerCode);
                GG0170D1.Items.Add(oanswer.AnswerCode);
                GG0170D3.Items.Add(oanswer.AnswerCode);
                GG0170E1.Items.Add(oanswer.AnswerCode);
                GG0170E3.Items.Add(oanswer.AnswerCode);
                GG0170F1.Items.Add(oanswer.AnswerCode);
                GG0170F3.Items.Add(oanswer.AnswerCode);
                GG0170J1.Items.Add(oanswer.AnswerCode);
                GG0170J3.Items.Add(oanswer.AnswerCode);
                GG0170K1.Items.Add(oanswer.AnswerCode);
                GG0170K3.Items.Add(oanswer.AnswerCode);
                GG0170R1.Items.Add(oanswer.AnswerCode);
                GG0170R3.Items.Add(oanswer.AnswerCode);
                GG0170S1.Items.Add(oanswer.AnswerCode);
                GG0170S3.Items.Add(oanswer.AnswerCode);
            }
            foreach (MDS3Answer oanswer in AnswerList2)
            {
                GG0130A2.Items.Add(oanswer.AnswerCode);
                GG0130B2.Items.Add(oanswer.AnswerCode);
                GG0130C2.Items.Add(oanswer.AnswerCode);
                GG0170B2.Items.Add(oanswer.AnswerCode);
                GG0170C2.Items.Add(oanswer.AnswerCode);
                GG0170D2.Items.Add(oanswer.AnswerCode);
                GG0170E2.Items.Add(oanswer.AnswerCode);
                GG0170F2.Items.Add(oanswer.AnswerCode);
                GG0170J2.Items.Add(oanswer.AnswerCode);
                GG0170K2.Items.Add(oanswer.AnswerCode);
                GG0170R2.Items.Add(oanswer.AnswerCode);
                GG0170S2.Items.Add(oanswer.AnswerCode);
            }
            foreach (MDS3Answer oanswer in AnswerList3)
            {
                GG0170H1.Items.Add(oanswer.AnswerCode);          
            }

            foreach (MDS3Answer oanswer in AnswerList4)
            {
                GG0170H3.Items.Add(oanswer.AnswerCode);
            }

            foreach (MDS3Answer oanswer in AnswerList5)
            {
                GG0170Q1.Items.Add(oanswer.AnswerCode);
                GG0170Q3.Items.Add(oanswer.AnswerCode);
            }

            foreach (MDS3Answer oanswer in AnswerList6)
            {
                GG0170RR1.Items.Add(oanswer.AnswerCode);
                GG0170SS1.Items.Add(oanswer.AnswerCode);
                GG0170RR3.Items.Add(oanswer.AnswerCode);
                GG0170SS3.Items.Add(oanswer.AnswerCode);
            }
            base.Initialize(this.mlstQuestions, "GG0130", "Self-care");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        public override void ChangeAnswer(object sender, System.EventArgs e)
        {
            base.ChangeAnswer(sender, e);                  
        }

        public override void EnableQuestion(bool pEnable)
        {
            base.EnableQuestion(pEnable);
            if (this.ParentSection.MDS3Form.IsVersion20 == true)
            {
              
                GG0130A1.Enabled = true;
                GG0130A2.Enabled = true;
                GG0130B1.Enabled = true;
                GG0130B2.Enabled = true;
                GG0130C1.Enabled = true;
                GG0130C2.Enabled = true;
                GG0170B1.Enabled = true;
                GG0170B2.Enabled = true;
                GG0170C1.Enabled = true;
                GG0170C2.Enabled = true;
                GG0170D1.Enabled = true;
                GG0170D2.Enabled = true;
                GG0170E1.Enabled = true;
                GG0170E2.Enabled = true;
                GG0170F1.Enabled = true;
                GG0170F2.Enabled = true;
                GG0170H1.Enabled = true;
                GG0170J1.Enabled = true;
                GG0170J2.Enabled = true;
                GG0170K1.Enabled = true;
                GG0170K2.Enabled = true;
                GG0170Q1.Enabled = true;
                GG0170R1.Enabled = true;
                GG0170R2.Enabled = true;
                GG0170RR1.Enabled = true;
                GG0170S1.Enabled = true;
                GG0170S2.Enabled = true;
                GG0170SS1.Enabled = true;                
                GG0130A3.Enabled = true;
                GG0130B3.Enabled = true;
                GG0130C3.Enabled = true;
                GG0170B3.Enabled = true;
                GG0170C3.Enabled = true;
                GG0170D3.Enabled = true;
                GG0170E3.Enabled = true;
                GG0170F3.Enabled = true;
                GG0170J3.Enabled = true;
                GG0170K3.Enabled = true;
                GG0170R3.Enabled = true;
                GG0170S3.Enabled = true;            
            }

            else
            {
                GG0130A1.Enabled = false;
                GG0130A2.Enabled = false;
                GG0130B1.Enabled = false;
                GG0130B2.Enabled = false;
                GG0130C1.Enabled = false;
                GG0130C2.Enabled = false;
                GG0170B1.Enabled = false;
                GG0170B2.Enabled = false;
                GG0170C1.Enabled = false;
                GG0170C2.Enabled = false;
                GG0170D1.Enabled = false;
                GG0170D2.Enabled = false;
                GG0170E1.Enabled = false;
                GG0170E2.Enabled = false;
                GG0170F1.Enabled = false;
                GG0170F2.Enabled = false;
                GG0170H1.Enabled = false;
                GG0170J1.Enabled = false;
                GG0170J2.Enabled = false;
                GG0170K1.Enabled = false;
                GG0170K2.Enabled = false;
                GG0170Q1.Enabled = false;
                GG0170R1.Enabled = false;
                GG0170R2.Enabled = false;
                GG0170RR1.Enabled = false;
                GG0170S1.Enabled = false;
                GG0170S2.Enabled = false;
                GG0170SS1.Enabled = false;                
                GG0130A3.Enabled = false;
                GG0130B3.Enabled = false;
                GG0130C3.Enabled = false;
                GG0170B3.Enabled = false;
                GG0170C3.Enabled = false;
                GG0170D3.Enabled = false;
                GG0170E3.Enabled = false;
                GG0170F3.Enabled = false;
                GG0170J3.Enabled = false;
                GG0170K3.Enabled = false;
                GG0170R3.Enabled = false;
                GG0170S3.Enabled = false;
            }

        }

        private void btnAGG0170Clear_Click(object sender, System.EventArgs e)
        {
            ClearPanel("pnlGG0170");
        }

        private void btnDGG0130Clear_Click(object sender, System.EventArgs e)
        {
            ClearPanel("pnlDGG0130");
        }
        private void btnDGG0170Clear_Click(object sender, System.EventArgs e)
        {
            ClearPanel("pnlDGG0170");
        }

        private void ClearPanel(string PanelName)
        {
            if (PanelName == "pnlGG0170")
            {
                //Cycle thru each question and look for the ids.
                foreach (MDS3Question olist in this.Questions)
                {
                    if (olist.QuestionID.StartsWith("GG0170") && (
                        (olist.QuestionID.Contains("B1")) || (olist.QuestionID.Contains("B2")) ||
                        (olist.QuestionID.Contains("C1")) || (olist.QuestionID.Contains("C2")) ||
                        (olist.QuestionID.Contains("D1")) || (olist.QuestionID.Contains("D2")) ||
                        (olist.QuestionID.Contains("E1")) || (olist.QuestionID.Contains("E2")) ||
                        (olist.QuestionID.Contains("F1")) || (olist.QuestionID.Contains("F2")) ||
                        (olist.QuestionID.Contains("H1")) ||
                        (olist.QuestionID.Contains("J1")) || (olist.QuestionID.Contains("J2")) ||
                        (olist.QuestionID.Contains("K1")) || (olist.QuestionID.Contains("K2")) ||
                        (olist.QuestionID.Contains("Q1")) ||
                        (olist.QuestionID.Contains("R1")) || (olist.QuestionID.Contains("R2")) || (olist.QuestionID.Contains("RR1")) ||
                        (olist.QuestionID.Contains("S1")) || (olist.QuestionID.Contains("S2")) || (olist.QuestionID.Contains("SS2"))
                        ))
                    {
                        //set the answer on the question to emtpy string
                        olist.Answer = string.Empty;
                        ClearPanelControls(olist.QuestionID.ToString());
                    }
                }
            }
            else if (PanelName == "pnlDGG0130")
            {
                //Cycle thru each question and look for the ids.
                foreach (MDS3Question olist in this.Questions)
                {
                    if (olist.QuestionID.StartsWith("GG0130") && ((olist.QuestionID.Contains("A3")) || (olist.QuestionID.Contains("B3")) ||
                        (olist.QuestionID.Contains("C3")) ))
                    {
                        //set the answer on the question to emtpy string
                        olist.Answer = string.Empty;
                        ClearPanelControls(olist.QuestionID.ToString());
                    }
                }
            }
            else if (PanelName == "pnlDGG0170")
            {
                //Cycle thru each question and look for the ids.
                foreach (MDS3Question olist in this.Questions)
                {
                    if (olist.QuestionID.StartsWith("GG0170") && ((olist.QuestionID.Contains("B3")) || (olist.QuestionID.Contains("C3")) || (olist.QuestionID.Contains("D3")) ||
                        (olist.QuestionID.Contains("E3")) || (olist.QuestionID.Contains("F3")) || (olist.QuestionID.Contains("H3")) ||
                        (olist.QuestionID.Contains("J3")) || (olist.QuestionID.Contains("K3")) || (olist.QuestionID.Contains("Q3")) || (olist.QuestionID.Contains("R3")) || (olist.QuestionID.Contains("RR3"))
                        || (olist.QuestionID.Contains("S3")) || (olist.QuestionID.Contains("SS3"))
                        ))
                    {
                        //set the answer on the question to emtpy string
                        olist.Answer = string.Empty;
                        ClearPanelControls(olist.QuestionID.ToString());
                    }
                }
            }
        }

        private void ClearPanelControls(string QuestionID)
        {
            //loop thru each control and see if it is a combobox. 
            foreach (System.Windows.Forms.Control oControl in this.AllUserInputControls())
            {
                //look where the control name matches the questionid
                if (oControl.Name == QuestionID && oControl.Enabled == true)
                {
                    try
                    {
                        //clear the question if it a combo box.
                        if (oControl is System.Windows.Forms.ComboBox)
                        {
                            // set back to not selected.
                            ((System.Windows.Forms.ComboBox)oControl).SelectedIndex = -1;
                        }
                    }
                    catch
                    {
                        // suppress
                    }

                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
