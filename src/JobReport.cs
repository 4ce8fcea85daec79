/*
 * Displays a job report table read-only and saves it to CSV: the constructor binds the grid to the
 * caller's DataTable, the Save button asks for a file name, and saveCSV passes that same table and
 * path to CSVMergeReport.CreateCSVfile.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MergeSplit
{
    /// <summary>
    /// Shows the job report table in a grid and saves it as a CSV file.
    /// </summary>
    public partial class JobReport : System.Windows.Forms.Form
    {
        private DataTable m_jobReport = null;
        private DataGridView reportGrid;
        private Panel buttonPanel;
        private Button btnSave;
        private Button btnClose;

        public JobReport(DataTable jobReport)
        {
            InitializeComponent();
            m_jobReport = jobReport;
            reportGrid.DataSource = m_jobReport;
        }

        private void InitializeComponent()
        {
            this.reportGrid = new System.Windows.Forms.DataGridView();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            // 
            // reportGrid
            // 
            this.reportGrid.AllowUserToAddRows = false;
            this.reportGrid.AllowUserToDeleteRows = false;
            this.reportGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.reportGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.reportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportGrid.Name = "reportGrid";
            this.reportGrid.ReadOnly = true;
            this.reportGrid.RowHeadersVisible = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(8, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 24);
            this.btnSave.Text = "Save as CSV";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(116, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 24);
            this.btnClose.Text = "Close";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.btnSave);
            this.buttonPanel.Controls.Add(this.btnClose);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Size = new System.Drawing.Size(700, 40);
            // 
            // JobReport
            // 
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(700, 300);
            this.Controls.Add(this.reportGrid);
            this.Controls.Add(this.buttonPanel);
            this.Name = "JobReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QUARENOR PST Magic - Job Report";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveReport = new SaveFileDialog();
            saveReport.Filter = "CSV files (*.csv)|*.csv";
            saveReport.FileName = "JobReport.csv";
            if (saveReport.ShowDialog(this) == DialogResult.OK)
            {
                saveCSV(saveReport.FileName);
            }
        }

        /// <summary>
        /// This can also be called without the dialog, and exceptions from CreateCSVfile are not
        /// caught here or in btnSave_Click.
        /// </summary>
        internal void saveCSV(string filePath)
        {
            CSVMergeReport csvReport = new CSVMergeReport();
            csvReport.CreateCSVfile(m_jobReport, filePath);
        }
    }
}
