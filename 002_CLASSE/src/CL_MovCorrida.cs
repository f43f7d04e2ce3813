/*
 * Plain property holder whose constructor sets nothing, so every value comes from whoever fills
 * it.
 */
using System;
using System.Windows.Forms;

namespace CLASSE
{
  public class CL_MovCorrida
  {
    #region Properties - Movimento Corrida

    public int mov_id
    {
      get;
      set;
    }

    public int mov_corrida
    {
      get;
      set;
    }

    public int mov_kart
    {
      get;
      set;
    }

    public DateTime mov_data
    {
      get;
      set;
    }

    public string mov_nome
    {
      get;
      set;
    }

    public int mov_volta
    {
      get;
      set;
    }

    public DateTime mov_inicio
    {
      get;
      set;
    }

    public TimeSpan mov_melhorvolta
    {
      get;
      set;
    }

    public TimeSpan mov_total
    {
      get;
      set;
    }

    /// <summary>
    /// The text fields are not derived from mov_total or mov_melhorvolta, and nothing in the class
    /// keeps the text and TimeSpan forms matching.
    /// </summary>
    public string mov_totalstr
    {
      get;
      set;
    }

    public string mov_melhorvoltastr
    {
      get;
      set;
    }

    public TimeSpan mov_diferenca
    {
      get;
      set;
    }

    #endregion Properties - Movimento Corrida


    public CL_MovCorrida()
    { }
  }
}
