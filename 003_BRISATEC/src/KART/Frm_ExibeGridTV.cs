/*
 * Polls the database for one race's standings and shows up to six rows on large labels, one row
 * per position. timer1 (enabled in the designer, 6000 ms interval) drives every refresh: each tick
 * reads the race number typed into txtCorrida, loads that race's records through NG_Bateria, sorts
 * them into position order and fills the label rows. Every path through a tick hides all six rows
 * first (or only hides them), so rows left over from an earlier tick never stay on screen. Any
 * exception is logged through NG_Funcoes and shown to the user, and polling then resumes.
 */
using CLASSE;
using NEGOCIO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRISATEC.KART
{
    public partial class Frm_ExibeGridTV : Form
    {
        /// <summary>
        /// Passed unchanged to every data-layer call and to error logging, so it must be set before
        /// the first timer tick.
        /// </summary>
        String con;
        /// <summary>
        /// con is assigned before InitializeComponent, which enables timer1, so any tick already
        /// finds it set.
        /// </summary>
        public Frm_ExibeGridTV(string con)
        {
            this.con = con;
            InitializeComponent();
        }

        /// <summary>
        /// Resize fires repeatedly while the window is being dragged, and ResizeEnd fires once when
        /// the drag finishes; both go through the same routine.
        /// </summary>
        private void Frm_ExibeGridTV_Resize(object sender, EventArgs e)
        {
            resize();
        }

        private void Frm_ExibeGridTV_ResizeEnd(object sender, EventArgs e)
        {
            resize();
        }

        private void resize()
        {

        }

        /// <summary>
        /// Runs on the UI thread every six seconds, so it may touch the labels directly; a slow
        /// database call blocks the window for its duration.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Dots are removed before conversion, so a grouped value like "1.234" becomes
                // 1234; empty or non-numeric text makes Convert.ToInt32 throw, and the catch block
                // handles it.
                int corrida = Convert.ToInt32(txtCorrida.Text.Replace(".", ""));
                // A race number of zero or less means no race is selected, and the else branch
                // only hides every row.
                if (corrida > 0)
                {

                    // The two dates both parse to DateTime.MinValue whether the current culture
                    // reads day-first or month-first, because the day and the month are both 1.
                    List<CL_MovCorrida> lstMov = new NG_Bateria().listarMovCorrida(corrida, 0, "C", Convert.ToDateTime("01/01/0001"), Convert.ToDateTime("01/01/0001"), con);
                    // A null list hides every row; an empty list also ends with every row hidden,
                    // because the loop below never runs.
                    if (lstMov != null)
                    {
                        // Every row is hidden before filling, so when fewer karts come back than
                        // on the last tick, the extra rows disappear.
                        lbMelhor1.Visible = false;
                        lbNome1.Visible = false;
                        lbTotal1.Visible = false;
                        lbVolta1.Visible = false;

                        lbMelhor2.Visible = false;
                        lbNome2.Visible = false;
                        lbTotal2.Visible = false;
                        lbVolta2.Visible = false;

                        lbMelhor3.Visible = false;
                        lbNome3.Visible = false;
                        lbTotal3.Visible = false;
                        lbVolta3.Visible = false;

                        lbMelhor4.Visible = false;
                        lbNome4.Visible = false;
                        lbTotal4.Visible = false;
                        lbVolta4.Visible = false;

                        lbMelhor5.Visible = false;
                        lbNome5.Visible = false;
                        lbTotal5.Visible = false;
                        lbVolta5.Visible = false;

                        lbMelhor6.Visible = false;
                        lbNome6.Visible = false;
                        lbTotal6.Visible = false;
                        lbVolta6.Visible = false;

                        // Records are ranked by lap count, highest first, with mov_volta read
                        // through reflection and compared as its boxed value. Ties are broken by
                        // comparing mov_totalstr as text, not as a time value. If the property
                        // name does not exist, GetProperty returns null and GetValue throws, which
                        // lands in the catch block.
                        lstMov = lstMov.OrderByDescending(x => typeof(CL_MovCorrida).GetProperty("mov_volta").GetValue(x, null)).ThenBy(a => a.mov_totalstr).ToList();
                        // i is the 1-based position in the sorted list; only positions 1 to 6 have
                        // labels, so later records are iterated but never shown.
                        int i = 1;
                        foreach (CL_MovCorrida mov in lstMov)
                        {
                            if (i == 1)
                            {
                                lbMelhor1.Visible = true;
                                lbNome1.Visible = true;
                                lbTotal1.Visible = true;
                                lbVolta1.Visible = true;
                                // The row shows the kart number and name joined by " - " and cut
                                // to 25 characters. Example: kart 7 gives the prefix "7 - " (4
                                // characters), which leaves room for 21 characters of the name.
                                String nome = mov.mov_kart.ToString() + " - " + mov.mov_nome;
                                nome = nome.Length > 25 ? nome.Substring(0, 25) : nome;
                                lbMelhor1.Text = mov.mov_melhorvoltastr;
                                lbNome1.Text = nome;
                                lbTotal1.Text = mov.mov_totalstr;
                                // The lap count is shown from the same property used as the
                                // primary sort key, so the rows read in descending lap order.
                                lbVolta1.Text = mov.mov_volta.ToString();
                            }
                            if (i == 2)
                            {
                                lbMelhor2.Visible = true;
                                lbNome2.Visible = true;
                                lbTotal2.Visible = true;
                                lbVolta2.Visible = true;
                                String nome = mov.mov_kart.ToString() + " - " + mov.mov_nome;
                                nome = nome.Length > 25 ? nome.Substring(0, 25) : nome;
                                lbMelhor2.Text = mov.mov_melhorvoltastr;
                                lbNome2.Text = nome;
                                lbTotal2.Text = mov.mov_totalstr;
                                lbVolta2.Text = mov.mov_volta.ToString();
                            }
                            if (i == 3)
                            {
                                lbMelhor3.Visible = true;
                                lbNome3.Visible = true;
                                lbTotal3.Visible = true;
                                lbVolta3.Visible = true;
                                String nome = mov.mov_kart.ToString() + " - " + mov.mov_nome;
                                nome = nome.Length > 25 ? nome.Substring(0, 25) : nome;
                                lbMelhor3.Text = mov.mov_melhorvoltastr;
                                lbNome3.Text = nome;
                                lbTotal3.Text = mov.mov_totalstr;
                                lbVolta3.Text = mov.mov_volta.ToString();
                            }
                            if (i == 4)
                            {
                                lbMelhor4.Visible = true;
                                lbNome4.Visible = true;
                                lbTotal4.Visible = true;
                                lbVolta4.Visible = true;
                                String nome = mov.mov_kart.ToString() + " - " + mov.mov_nome;
                                nome = nome.Length > 25 ? nome.Substring(0, 25) : nome;
                                lbMelhor4.Text = mov.mov_melhorvoltastr;
                                lbNome4.Text = nome;
                                lbTotal4.Text = mov.mov_totalstr;
                                lbVolta4.Text = mov.mov_volta.ToString();
                            }
                            if (i == 5)
                            {
                                lbMelhor5.Visible = true;
                                lbNome5.Visible = true;
                                lbTotal5.Visible = true;
                                lbVolta5.Visible = true;
                                String nome = mov.mov_kart.ToString() + " - " + mov.mov_nome;
                                nome = nome.Length > 25 ? nome.Substring(0, 25) : nome;
                                lbMelhor5.Text = mov.mov_melhorvoltastr;
                                lbNome5.Text = nome;
                                lbTotal5.Text = mov.mov_totalstr;
                                lbVolta5.Text = mov.mov_volta.ToString();
                            }
                            if (i == 6)
                            {
                                lbMelhor6.Visible = true;
                                lbNome6.Visible = true;
                                lbTotal6.Visible = true;
                                lbVolta6.Visible = true;
                                String nome = mov.mov_kart.ToString() + " - " + mov.mov_nome;
                                nome = nome.Length > 25 ? nome.Substring(0, 25) : nome;
                                lbMelhor6.Text = mov.mov_melhorvoltastr;
                                lbNome6.Text = nome;
                                lbTotal6.Text = mov.mov_totalstr;
                                lbVolta6.Text = mov.mov_volta.ToString();
                            }
                            i++;
                        }
                    }
                    else
                    {
                        // A null result from the data layer clears the grid the same way as an
                        // empty one.
                        lbMelhor1.Visible = false;
                        lbNome1.Visible = false;
                        lbTotal1.Visible = false;
                        lbVolta1.Visible = false;

                        lbMelhor2.Visible = false;
                        lbNome2.Visible = false;
                        lbTotal2.Visible = false;
                        lbVolta2.Visible = false;

                        lbMelhor3.Visible = false;
                        lbNome3.Visible = false;
                        lbTotal3.Visible = false;
                        lbVolta3.Visible = false;

                        lbMelhor4.Visible = false;
                        lbNome4.Visible = false;
                        lbTotal4.Visible = false;
                        lbVolta4.Visible = false;

                        lbMelhor5.Visible = false;
                        lbNome5.Visible = false;
                        lbTotal5.Visible = false;
                        lbVolta5.Visible = false;

                        lbMelhor6.Visible = false;
                        lbNome6.Visible = false;
                        lbTotal6.Visible = false;
                        lbVolta6.Visible = false;
                    }
                }
                else
                {
                    // Reached when the typed race number is zero or negative.
                    lbMelhor1.Visible = false;
                    lbNome1.Visible = false;
                    lbTotal1.Visible = false;
                    lbVolta1.Visible = false;

                    lbMelhor2.Visible = false;
                    lbNome2.Visible = false;
                    lbTotal2.Visible = false;
                    lbVolta2.Visible = false;

                    lbMelhor3.Visible = false;
                    lbNome3.Visible = false;
                    lbTotal3.Visible = false;
                    lbVolta3.Visible = false;

                    lbMelhor4.Visible = false;
                    lbNome4.Visible = false;
                    lbTotal4.Visible = false;
                    lbVolta4.Visible = false;

                    lbMelhor5.Visible = false;
                    lbNome5.Visible = false;
                    lbTotal5.Visible = false;
                    lbVolta5.Visible = false;

                    lbMelhor6.Visible = false;
                    lbNome6.Visible = false;
                    lbTotal6.Visible = false;
                    lbVolta6.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // The timer is stopped while the modal error box is open; WinForms timers keep
                // ticking inside a modal dialog's message loop, so without this, a repeating error
                // would stack a new box every six seconds.
                timer1.Stop();
                // The full exception text, including the stack trace, is written through the same
                // con used for data access.
                NG_Funcoes.gravaErro(ex.ToString(), con);
                MessageBox.Show("ERRO: " + ex.ToString(), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Polling restarts only after the user dismisses the message box, so a persistent
                // error shows one box per tick after each dismissal.
                timer1.Start();
            }


        }


    }
}
