/*
 * Declares the handler signature for click events, following the standard sender and EventArgs
 * pattern.
 */
using System;

namespace DrameTec.EasyMenu_Pro
{
    public delegate void ClickEventHandler(object sender, EventArgs e);
}
