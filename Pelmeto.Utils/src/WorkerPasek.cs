using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pelmeto.Utils
{
    /// <summary>
    /// A progress step: its level (1 rows, 2 sheets, 3 files) and text.
    /// </summary>
    public class Wus
    {
        public int Poziom;
        public string Tekst;

        public Wus(int poziom, string tekst)
        {
            Poziom = poziom;
            Tekst = tekst;
        }
    }

    /// <summary>
    /// A background job with a small progress window: a line and a bar for each of three levels.
    /// The job gets its input in ListaObiektow and reports a text (level 1) or a Wus.
    /// </summary>
    public class WorkerPasek : BackgroundWorker
    {
        public List<object> ListaObiektow = new List<object>();

        public WorkerPasek()
        {
            WorkerReportsProgress = true;
        }

        /// <summary>
        /// Runs the job and shows the progress window until it ends; an error that ends it is
        /// shown.
        /// </summary>
        public void Uruchom(Form wlasciciel)
        {
            Form okno = new Form();
            okno.Text = wlasciciel.Text;
            okno.ClientSize = new Size(460, 150);
            okno.FormBorderStyle = FormBorderStyle.FixedDialog;
            okno.ControlBox = false;
            okno.StartPosition = FormStartPosition.CenterParent;
            Label[] linie = new Label[3];
            ProgressBar[] paski = new ProgressBar[3];
            for (int i = 0; i < 3; i++)
            {
                linie[i] = new Label { Location = new Point(10, 10 + (2 - i) * 46), Size = new Size(440, 18) };
                paski[i] = new ProgressBar { Location = new Point(10, 30 + (2 - i) * 46), Size = new Size(440, 14) };
                okno.Controls.Add(linie[i]);
                okno.Controls.Add(paski[i]);
            }
            ProgressChanged += (s, e) =>
            {
                Wus krok = e.UserState as Wus ?? new Wus(1, e.UserState as string);
                linie[krok.Poziom - 1].Text = krok.Tekst;
                paski[krok.Poziom - 1].Value = System.Math.Max(0, System.Math.Min(100, e.ProgressPercentage));
            };
            RunWorkerCompleted += (s, e) =>
            {
                okno.Close();
                if (e.Error != null)
                {
                    MsgU.ErrorStandart(e.Error.Message);
                }
            };
            okno.Shown += (s, e) => RunWorkerAsync();
            okno.ShowDialog(wlasciciel);
        }
    }
}
