/*
 * Shows a Crystal Reports report in a maximized viewer window, and offers static helpers that
 * export a report to PDF on disk or as a stream, or send it to a named printer. Callers create the
 * form, optionally hiding the print button, then call showForm. showForm sets the zoom, title and
 * report source before showing the window without blocking.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using OMRapHelper;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;

namespace OMRapHelper
{
	[Localizable(false)]
	public class RaportForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer raportViewer;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RaportForm));
			this.raportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// raportViewer
			// 
			this.raportViewer.ActiveViewIndex = -1;
			this.raportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.raportViewer.DisplayGroupTree = false;
			this.raportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.raportViewer.Location = new System.Drawing.Point(0, 0);
			this.raportViewer.Name = "raportViewer";
			this.raportViewer.SelectionFormula = "";
			this.raportViewer.ShowExportButton = false;
			this.raportViewer.ShowGroupTreeButton = false;
			this.raportViewer.Size = new System.Drawing.Size(296, 273);
			this.raportViewer.TabIndex = 0;
			this.raportViewer.ViewTimeSelectionFormula = "";
			// 
			// RaportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(296, 273);
			this.Controls.Add(this.raportViewer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "RaportForm";
			this.Text = "Route note preview";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion		
				
		public RaportForm()
		{
			this.InitializeComponent();
		}

		public RaportForm(bool blokuj_drukowanie)
		{
			this.InitializeComponent();

			this.raportViewer.ShowPrintButton = !blokuj_drukowanie;
		}
		
		public void showForm(ReportClass raport, string tytul, int zoom)
		{
			this.Cursor = Cursors.WaitCursor;
		
			// A zoom of zero or less keeps the viewer's own zoom, which is what the two-argument
			// overload relies on by passing 0.
			if (zoom>0)
				this.raportViewer.Zoom(zoom);
				
			

			this.Text = tytul;

			raportViewer.ReportSource = raport;
			
			this.Show();


			this.Cursor = Cursors.Default;
		}

		public void showForm(ReportClass raport, string tytul)
		{
			this.showForm(raport, tytul, 0);
		}

		private void raportViewer_Error(object source, CrystalDecisions.Windows.Forms.ExceptionEventArgs e)
		{
			MessageBox.Show("");
		}

		public static void Export2PDF(string FileName)
		{			
			throw new Exception("The method or operation is not implemented.");
		}
		
		public static void Export2PDF(string FileName, ReportClass raport)
		{		
			raport.ExportToDisk(ExportFormatType.PortableDocFormat,FileName);
		}
		
		public static Stream Export2PDFStream(ReportClass raport)
		{
			// The caller receives the stream and is responsible for disposing it.
			return raport.ExportToStream(ExportFormatType.PortableDocFormat);
		}
		
		public static void Print(ReportClass raport, string printer_name, short copies)
		{
			raport.PrintOptions.PrinterName = printer_name;
			
			// Prints collated copies, and a start and end page of 0 prints every page.
			raport.PrintToPrinter(copies,true,0,0);   
			
		}
	}
}
