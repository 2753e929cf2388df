using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;

namespace Overdriven
{
    /// <summary>
    /// The available device prompt states.
    /// </summary>
    internal enum SaveDevicePromptState
    {
        None,
        ShowSelector,
        PromptForCanceled,
        ForceCanceledReselection,
        PromptForDisconnected,
        ForceDisconnectedReselection
    }

    /// <summary>
    /// The display response to a device disconnect.
    /// </summary>
    public enum SaveDeviceEventResponse
    {
        Nothing,
        Prompt,
        Force
    }

    /// <summary>
    /// The supported languages.
    /// </summary>
    public enum Language
    {
        German,
        Spanish,
        French,
        Italian,
        Japanese,
        English,
    }

    /// <summary>
    /// Provides a delegate that can be used in conjunction with the FileStorage class
    /// to indicate what to do when a file is loaded or saved.
    /// </summary>
    /// <param name="stream">The stream of the file being loaded or saved.</param>
    public delegate void FileAction(Stream stream);

    /// <summary>
    /// Provides a delegate for the File.Load completion event.
    /// </summary>
    /// <param name="sender">Source of the event.</param>
    /// <param name="args">Data for this action completion event.</param>
    public delegate void LoadCompletedEventHandler(object sender, FileActionCompletedEventArgs args);

    /// <summary>
    /// Provides a delegate for the File.Save completion event.
    /// </summary>
    /// <param name="sender">Source of the event.</param>
    /// <param name="args">Data for this action completion event.</param>
    public delegate void SaveCompletedEventHandler(object sender, FileActionCompletedEventArgs args);

    /// <summary>
    /// Provides a delegate for the File.Delete completion event.
    /// </summary>
    /// <param name="sender">Source of the event.</param>
    /// <param name="args">Data for this action completion event.</param>
    public delegate void DeleteCompletedEventHandler(object sender, FileActionCompletedEventArgs args);

    /// <summary>
    /// Provides a delegate for the File.GetFiles completion event.
    /// </summary>
    /// <param name="sender">Source of the event.</param>
    /// <param name="args">Data for this async operation.</param>
    public delegate void GetFilesCompletedEventHandler(object sender, GetFilesCompletedEventArgs args);

    /// <summary>
    /// Provides a delegate for the File.FileExists completion event.
    /// </summary>
    /// <param name="sender">Source of the event.</param>
    /// <param name="args">Data for this async operation.</param>
    public delegate void FileExistsCompletedEventHandler(object sender, FileExistsCompletedEventArgs args);
}
