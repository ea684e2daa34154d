/*
 * Declares a handler delegate that takes a sender object and EventArgs.
 */
namespace automate
{
    using System;

    public delegate void SaveTestEventHandler(object srs, EventArgs e);
}
