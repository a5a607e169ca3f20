/*
 * Builds a Simple MAPI message from a subject, recipient addresses and attachment paths, then
 * opens the mail client's send dialog through MAPISendMail. Recipients and Files are the live
 * lists to fill before ShowDialog. ShowDialog marshals both lists into unmanaged arrays of
 * sequential-layout structures and puts their pointers and counts into the message. It makes the
 * call and frees both arrays in a finally block, so the memory is released whether the call
 * succeeds, is cancelled or throws.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Teldazo.MailClient
{
    /// <summary>
    /// A message handed to the system's mail client through Simple MAPI (MAPISendMail). The client
    /// shows its send dialog with the recipients, subject and attachments filled in.
    /// </summary>
    public class MapiMailMessage
    {
        private const int MAPI_LOGON_UI = 0x1;
        private const int MAPI_DIALOG = 0x8;
        private const int MAPI_TO = 1;
        private const int MAPI_USER_ABORT = 1;

        private string _subject;
        private List<string> _recipients = new List<string>();
        private List<string> _files = new List<string>();

        public MapiMailMessage(string subject)
        {
            _subject = subject;
        }

        /// <summary>E-mail addresses, each sent To.</summary>
        public List<string> Recipients
        {
            get { return _recipients; }
        }

        /// <summary>Full paths of the files to attach.</summary>
        public List<string> Files
        {
            get { return _files; }
        }

        /// <summary>
        /// Opens the mail client's send dialog. A cancel by the user is not an error.
        /// </summary>
        public void ShowDialog()
        {
            MapiMessage message = new MapiMessage();
            message.Subject = _subject;
            message.RecipCount = _recipients.Count;
            // For an empty list AllocArray gives IntPtr.Zero, so the message then carries a zero
            // pointer with a zero count.
            message.Recips = AllocArray(_recipients.ConvertAll(r => new MapiRecipDesc(r)));
            message.FileCount = _files.Count;
            message.Files = AllocArray(_files.ConvertAll(f => new MapiFileDesc(f)));
            try
            {
                // No session and no parent window are passed. Any nonzero return other than
                // MAPI_USER_ABORT becomes an ApplicationException.
                int error = MAPISendMail(IntPtr.Zero, IntPtr.Zero, message, MAPI_LOGON_UI | MAPI_DIALOG, 0);
                if (error != 0 && error != MAPI_USER_ABORT)
                    throw new ApplicationException("MAPISendMail failed with error " + error + ".");
            }
            finally
            {
                // The counts are read back from the message, so FreeArray destroys exactly the
                // structures that AllocArray wrote.
                FreeArray<MapiRecipDesc>(message.Recips, message.RecipCount);
                FreeArray<MapiFileDesc>(message.Files, message.FileCount);
            }
        }

        private static IntPtr AllocArray<T>(List<T> items)
        {
            if (items.Count == 0)
                return IntPtr.Zero;
            // Each element takes Marshal.SizeOf(T) bytes, so with a size of, say, 24, item 2
            // starts 48 bytes after the start of the block.
            int size = Marshal.SizeOf(typeof(T));
            IntPtr array = Marshal.AllocHGlobal(size * items.Count);
            for (int i = 0; i < items.Count; i++)
                Marshal.StructureToPtr(items[i], new IntPtr(array.ToInt64() + i * size), false);
            return array;
        }

        private static void FreeArray<T>(IntPtr array, int count)
        {
            if (array == IntPtr.Zero)
                return;
            int size = Marshal.SizeOf(typeof(T));
            for (int i = 0; i < count; i++)
                Marshal.DestroyStructure(new IntPtr(array.ToInt64() + i * size), typeof(T));
            Marshal.FreeHGlobal(array);
        }

        [DllImport("mapi32.dll", CharSet = CharSet.Ansi)]
        private static extern int MAPISendMail(IntPtr session, IntPtr uiParam, MapiMessage message, int flags, int reserved);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiMessage
        {
            /// <summary>
            /// The order and types of these fields must match the native structure, since the
            /// layout is sequential; reordering them breaks the call.
            /// </summary>
            public int Reserved;
            public string Subject;
            public string NoteText;
            public string MessageType;
            public string DateReceived;
            public string ConversationID;
            public int Flags;
            public IntPtr Originator;
            public int RecipCount;
            public IntPtr Recips;
            public int FileCount;
            public IntPtr Files;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiRecipDesc
        {
            public int Reserved;
            public int RecipClass = MAPI_TO;
            public string Name;
            public string Address;
            public int EIDSize;
            public IntPtr EntryID;

            public MapiRecipDesc(string address)
            {
                Name = address;
                // Address gets the SMTP: prefix, while Name keeps the bare address.
                Address = "SMTP:" + address;
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private class MapiFileDesc
        {
            public int Reserved;
            public int Flags;
            /// <summary>
            /// A Position of -1 leaves the attachment's place in the message text to the mail
            /// client.
            /// </summary>
            public int Position = -1;
            public string PathName;
            public string FileName;
            public IntPtr FileType;

            public MapiFileDesc(string path)
            {
                PathName = path;
                // Only the last part of the path is given as the attachment's name.
                FileName = System.IO.Path.GetFileName(path);
            }
        }
    }
}
