/*
 * Declares three delegates: one takes a finished flag and returns bool; two pass a message with
 * progress values.
 */
using System;

namespace aeroManager
{
    public delegate bool DBreakThreadMessage(bool in_bThreadFinished);
    public delegate void DUpdateMessage(String message, int progressValue);
    public delegate void DRequestMessage(String message, int progressValue, int autoStep, int nextProgressValue);
}
