/*
 * Wraps a Windows Forms PrintDocument so callers draw pages through a BoolDrawPage delegate and an
 * HCGraphics canvas. On BeginPrint, each print run resets the page counter and rereads the default
 * page settings. The delegate is then called once per page with the margin bounds and the
 * zero-based page index, and its return value decides whether another page follows. Print shows
 * the print dialog first and starts printing only when the user confirms.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
namespace SolbeRia
{
    public class HCPrintDocument: IDisposable
    {
        private int MyMLeft, MyMTop, MyMRight, MyMBottom;
        private Art.HCSize MyPageSize, MyInnerPageSize;
        private int MyCurrentPage;
        private HCForm MyParent;
        private System.Drawing.Printing.PrintDocument MyPrinter;

        public event BoolDrawPage OnDrawPage;

        public HCPrintDocument(HCForm NewParent, string NewName, BoolDrawPage NewDel)
        {
            MyParent = NewParent;
            OnDrawPage = NewDel;
            MyPrinter = new PrintDocument();
            MyPrinter.DocumentName = NewName;
            MyPrinter.PrintPage += MyPrinter_PrintPage;
            MyPrinter.BeginPrint += MyPrinter_BeginPrint;
            UpdateMargins();
        }

        void MyPrinter_BeginPrint(object sender, PrintEventArgs e)
        {
            UpdateMargins();
            MyCurrentPage = 0;
        }

        private void MyPrinter_PrintPage(object sender, PrintPageEventArgs e)
        {
            if (OnDrawPage != null)
            {
                // If the delegate is null, HasMorePages keeps its default false, so the run ends
                // after this page.
                e.HasMorePages = OnDrawPage(this, new HCGraphics(e.Graphics), new Art.HCRectangle(e.MarginBounds), MyCurrentPage);
                MyCurrentPage++;
            }
        }

        private void UpdateMargins()
        {
            // With no printer installed, the margin and size fields keep their previous values.
            bool b = PrinterSettings.InstalledPrinters.Count > 0;
            if (b)
            {
                MyMLeft = MyPrinter.DefaultPageSettings.Margins.Left;
                MyMTop = MyPrinter.DefaultPageSettings.Margins.Top;
                MyMRight = MyPrinter.DefaultPageSettings.Margins.Right;
                MyMBottom = MyPrinter.DefaultPageSettings.Margins.Bottom;
                MyPageSize = new Art.HCSize(MyPrinter.DefaultPageSettings.Bounds.Size);
                // Sizes are in hundredths of an inch; an 850 by 1100 page with 100 on each margin
                // gives 650 by 900.
                MyInnerPageSize = new Art.HCSize(MyPageSize.Width - MyMLeft - MyMRight, MyPageSize.Height - MyMTop - MyMBottom);
            }
        }

        public DialogResult Print(HCForm NewParent)
        {
            PrintDialog dlg = new PrintDialog();
            dlg.Document = MyPrinter;
            // The dialog edits MyPrinter's settings, which BeginPrint rereads once printing
            // starts.
            System.Windows.Forms.DialogResult result = dlg.ShowDialog(NewParent);
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                MyPrinter.Print();
            }
            // Casts the Windows Forms result to this method's DialogResult return type; the result
            // is returned even when printing was cancelled.
            return (DialogResult)result;
        }

        public int MarginLeft
        {
            get { return MyMLeft; }
        }

        public int MarginTop
        {
            get { return MyMTop; }
        }

        public int MarginRight
        {
            get { return MyMRight; }
        }

        public int MarginBottom
        {
            get { return MyMBottom; }
        }

        public Art.HCSize PageSize
        {
            get { return MyPageSize; }
        }

        public Art.HCSize InnerPageSize
        {
            get { return MyInnerPageSize; }
        }

        public void Dispose()
        {
            if(MyPrinter!= null)
            {
                MyPrinter.Dispose();
                // Nulling the field makes repeated Dispose calls do nothing.
                MyPrinter = null;
            }
        }
    }
}
