using System;

namespace VELRORA
{
    /// <summary>
    /// Passed with status text through StringParameterWithStatusDelegate.
    /// </summary>
    public enum TypeOfMessage
    {
        Success,
        Warning,
        Error
    }

    public delegate void BytesDownloadedEventHandler(ByteArgs e);

    /// <summary>
    /// Passed with a download's progress through BytesDownloadedEventHandler.
    /// </summary>
    public class ByteArgs : EventArgs
    {
    }

    /// <summary>
    /// Takes no arguments, for splash show or close calls.
    /// </summary>
    delegate void SplashShowCloseDelegate();

    /// <summary>
    /// Delegate declaration of type parameter
    /// </summary>
    /// <param name="Text">The content you want to update</param>
    delegate void StringParameterDelegate(string Text);

    /// <summary>
    /// Delegate declaration of type parameter
    /// </summary>
    /// <param name="Text">The content you want to update</param>
    /// <param name="tom">Show a different color on the content you want to update</param>
    delegate void StringParameterWithStatusDelegate(string Text, TypeOfMessage tom);
}
