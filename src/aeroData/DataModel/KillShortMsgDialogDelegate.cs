using System;

namespace aeroData.DataModel
{
    #region TYPES

    /// <summary>
    /// Delegate for the event.
    /// </summary>
    public delegate void ShowShortMsgDialogDelegate(String strMsg, int err, int time);	//get the time and show
    /// <summary>
    /// Takes only the time, unlike the show delegate, which also gets the message and error code.
    /// </summary>
    public delegate void KillShortMsgDialogDelegate(int time);							//kill the dialog and show the label with switched colors
    public delegate void ShowASProdUpdateDialogDelegate();
    #endregion
}
