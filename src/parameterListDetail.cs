/*
 * The constructor loads the selected parameter through globalParameter.getParameter, looks up its
 * type in parameterList and decides once whether the combo box or the text box is shown. The two
 * flags set there tell saveButton_Click how to turn the visible control back into the stored
 * string. Saving runs an UPDATE keyed by the same parameter name and then closes the form.
 * globalVars.parameterListSelectedParameter must be set before the form is created, because the
 * constructor reads it and the save reads it again.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace NordeRix
{
    /// <summary>
    /// Edits the value of the parameter named by globalVars.parameterListSelectedParameter: Evet
    /// or Hayır for a bool, a choice from parameterQuery's first column where it is set, otherwise
    /// free text.
    /// </summary>
    public class parameterListDetail : Form
    {
        SQLiteConnection connection = new SQLiteConnection("Data " + globalVars.SQLiteDbSource + globalVars.SQLiteDbPassword + " ");
        globalParameter gp = new globalParameter();
        /// <summary>
        /// Both flags are set only in loadParameterDetail. choiceParameter is also true for a bool,
        /// so saveButton_Click tests boolParameter first.
        /// </summary>
        bool boolParameter = false;
        bool choiceParameter = false;

        public parameterListDetail()
        {
            InitializeComponent();
            loadParameterDetail();
        }

        private void loadParameterDetail()
        {
            // The result is used through dynamic, so a misspelled member name here fails only at
            // run time.
            dynamic parameter = gp.getParameter(globalVars.parameterListSelectedParameter);
            parameterDescription.Text = parameter.parameterDescription;
            parameterText.Text = parameter.parameterValue;

            connection.Open();
            SQLiteCommand command = new SQLiteCommand("SELECT parameterType FROM parameterList WHERE parameterName = @WH_parameterName ", connection);
            command.Parameters.AddWithValue("@WH_parameterName", globalVars.parameterListSelectedParameter);
            // ExecuteScalar gives null when no row matches. Convert.ToString turns that into an
            // empty string, so the parameter is treated as not bool.
            boolParameter = Convert.ToString(command.ExecuteScalar()) == "bool";
            if (boolParameter)
            {
                parameterChoice.Items.AddRange(new object[] { "Evet", "Hayır" });
                // A stored 1 selects Evet at index 0. Any other value, including an empty one,
                // selects Hayır.
                parameterChoice.SelectedIndex = parameter.parameterValue == "1" ? 0 : 1;
            }
            else if (parameter.parameterQuery != "")
            {
                // The first column of the query is the value saved.
                command = new SQLiteCommand(parameter.parameterQuery, connection);
                SQLiteDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    parameterChoice.Items.Add(reader[0].ToString());
                }
                reader.Close();
                // If the stored value is not among the query results, nothing is selected. Saving
                // without a pick then writes an empty string.
                parameterChoice.SelectedItem = parameter.parameterValue;
            }
            connection.Close();
            choiceParameter = boolParameter || parameter.parameterQuery != "";
            parameterChoice.Visible = choiceParameter;
            parameterText.Visible = !choiceParameter;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            String parameterValue = parameterText.Text;
            if (boolParameter)
            {
                // Index 0 saves 1 and index 1 saves 0, the reverse of the mapping used when
                // loading.
                parameterValue = parameterChoice.SelectedIndex == 0 ? "1" : "0";
            }
            else if (choiceParameter)
            {
                parameterValue = Convert.ToString(parameterChoice.SelectedItem);
            }

            connection.Open();
            // If no row has this name, the UPDATE changes nothing and the form still closes.
            SQLiteCommand command = new SQLiteCommand("UPDATE parameterList SET parameterValue = @parameterValue WHERE parameterName = @WH_parameterName ", connection);
            command.Parameters.AddWithValue("@parameterValue", parameterValue);
            command.Parameters.AddWithValue("@WH_parameterName", globalVars.parameterListSelectedParameter);
            command.ExecuteNonQuery();
            connection.Close();
            this.Close();
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private Label parameterDescription;
        private ComboBox parameterChoice;
        private TextBox parameterText;
        private Button saveButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.parameterDescription = new System.Windows.Forms.Label();
            this.parameterChoice = new System.Windows.Forms.ComboBox();
            this.parameterText = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // parameterDescription
            // 
            this.parameterDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.parameterDescription.Location = new System.Drawing.Point(12, 12);
            this.parameterDescription.Name = "parameterDescription";
            this.parameterDescription.Size = new System.Drawing.Size(360, 36);
            // 
            // parameterChoice
            // 
            this.parameterChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parameterChoice.Location = new System.Drawing.Point(12, 54);
            this.parameterChoice.Name = "parameterChoice";
            this.parameterChoice.Size = new System.Drawing.Size(250, 21);
            this.parameterChoice.TabIndex = 0;
            // 
            // parameterText
            // 
            this.parameterText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.parameterText.Location = new System.Drawing.Point(12, 54);
            this.parameterText.Name = "parameterText";
            this.parameterText.Size = new System.Drawing.Size(250, 20);
            this.parameterText.TabIndex = 1;
            // 
            // saveButton
            // 
            this.saveButton.Image = global::NordeRix.Properties.Resources.iconmonstr_save_3_icon_16;
            this.saveButton.Location = new System.Drawing.Point(287, 84);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(85, 30);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Kaydet";
            this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // parameterListDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 126);
            this.Controls.Add(this.parameterDescription);
            this.Controls.Add(this.parameterChoice);
            this.Controls.Add(this.parameterText);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "parameterListDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parametre";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
