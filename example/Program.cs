/*
 * Shows the order the wrapper needs outside a designer: initialise the control, add it to a form,
 * attach the component through AxHostActivation, subscribe to OnChange, and only then make
 * document calls, since each one throws while no component is attached.
 */
namespace Example
{
    using System;
    using System.Windows.Forms;
    using AxMERELite1;
    using Stubs;

    // What a form holding the control does: the control gets the component, builds a two-page
    // document and saves it as PDF to the path given.
    public static class Program
    {
        public static void Main(string[] args)
        {
            Form form = new Form();
            AxMERELite pdf = new AxMERELite();
            pdf.BeginInit();
            form.Controls.Add(pdf);
            pdf.EndInit();
            ComponentStub component = new ComponentStub();
            AxHostActivation.Activate(pdf, component);
            int changes = 0;
            pdf.OnChange += (sender, e) => changes++;

            object name = "title", text = "MERELite example", font = "Arial", missing = Type.Missing;
            // With the stub, paper code 9 with orientation 0 gives a 595 by 842 page; orientation
            // 2 on the second page swaps it to 842 by 595.
            pdf.NewPageByPaperSize(9, 0, 0, 0);
            // 0x800000 read as 0x00BBGGRR gives red 0, green 0, blue 128.
            pdf.AddText(ref name, ref text, 72, 72, 0, 0, ref font, 18, 0x800000, 0, ref missing, 0, 0, 0, ref missing, 255, 2, 0);
            name = "rule";
            pdf.AddLine(ref name, 72, 100, 450, 0, 0, 1, 0, 0, 0, 0);
            name = "box";
            pdf.AddShape(ref name, 72, 120, 200, 80, 0, 0xC0FFC0, 0, 0, 0, 1, 10, 0);
            name = "second";
            text = "Page two, in landscape";
            pdf.NewPageByPaperSize(9, 2, 0, 0);
            pdf.AddText(ref name, ref text, 72, 72, 0, 0, ref font, 12, 0, 0, ref missing, 0, 0, 0, ref missing, 255, 2, 0);
            name = "date";
            object expression = DateTime.Today.ToShortDateString();
            pdf.AddReportField(ref name, ref expression, 72, 100, 0, 0, ref missing, ref missing, ref font, 10, 0, 0, ref missing, 0, 0, 0, ref missing, 255);

            // Needs a path argument; without one args[0] throws IndexOutOfRangeException.
            object path = args[0];
            pdf.SaveToPDF(ref path, false, 0, 0);
            Console.WriteLine("{0}: {1} pages, {2} OnChange events", path, component.Pages.Count, changes);
        }
    }
}
