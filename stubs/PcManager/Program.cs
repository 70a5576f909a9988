// Stand-in for the host suite (the PC manager) that can't be had here. It does the two things the
// privilege window expects of it: `signin TICKET` leaves the install path and the sign-in ticket in
// the registry where the program reads them; started by API.ExecuteTask with
// /id: /docmd: /cbhandle:, it logs its arguments beside itself and posts the task-finished message
// (WM_USER + 1, wParam = id) to the window handle, the way Mono's X11 Windows Forms posts messages.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace PcManager
{
    static class Program
    {
        const int WM_TASKDONE = 0x0400 + 1;
        const int ClientMessage = 33;

        [StructLayout(LayoutKind.Sequential, Size = 192)]
        struct XClientMessageEvent
        {
            public int type;
            public IntPtr serial;
            public int send_event;
            public IntPtr display;
            public IntPtr window;
            public IntPtr message_type;
            public int format;
            public IntPtr l0, l1, l2, l3, l4;
        }

        [DllImport("libX11.so.6")]
        static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")]
        static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")]
        static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, ref XClientMessageEvent ev);
        [DllImport("libX11.so.6")]
        static extern int XFlush(IntPtr display);
        [DllImport("libX11.so.6")]
        static extern int XCloseDisplay(IntPtr display);

        static int Main(string[] args)
        {
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            if (args.Length == 2 && args[0] == "signin")
            {
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Evritra\pcmanager", "EvritraInstallPath", folder);
                Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Evritra\PCManager\EvritraPrivilege", "St", args[1]);
                return 0;
            }
            File.AppendAllText(Path.Combine(folder, "PcManager.log"), string.Join(" ", args) + Environment.NewLine);
            string id = Argument(args, "/id:");
            string handle = Argument(args, "/cbhandle:");
            if (id == null || handle == null)
                return 2;
            IntPtr window = new IntPtr(Convert.ToInt64(handle, 16));
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero)
                return 1;
            XClientMessageEvent ev = new XClientMessageEvent
            {
                type = ClientMessage,
                display = display,
                window = window,
                message_type = XInternAtom(display, "_SWF_PostMessageAtom", false),
                format = 32,
                l0 = window,
                l1 = new IntPtr(WM_TASKDONE),
                l2 = new IntPtr(int.Parse(id)),
            };
            XSendEvent(display, window, false, IntPtr.Zero, ref ev);
            XFlush(display);
            XCloseDisplay(display);
            return 0;
        }

        static string Argument(string[] args, string name)
        {
            string arg = args.FirstOrDefault(a => a.StartsWith(name));
            return arg == null ? null : arg.Substring(name.Length);
        }
    }
}
