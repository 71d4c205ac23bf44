using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace IntelliGantt
{
    /// <summary>
    /// Lets one copy of the program run. The first copy holds a listening socket on a loopback
    /// port made from the signature GUID; a later copy cannot bind that port, so it is not the
    /// first, and it connects to the port to hand over its command line. The socket is what
    /// every platform shares between processes (a named mutex is process-local under Mono).
    /// </summary>
    public class IntelliGanttSingleton : IDisposable
    {
        private readonly int mPort;
        private TcpListener mListener;

        /// <summary>
        /// Raised on the listening thread for each later start's command line.
        /// </summary>
        public event EventHandler<ArgumentsReceivedEventArgs> ArgumentsReceived;

        public IntelliGanttSingleton(Guid signature)
        {
            // a port in the dynamic range, the same for every copy with this GUID
            mPort = 49152 + BitConverter.ToUInt16(signature.ToByteArray(), 0) % 16384;
            try
            {
                mListener = new TcpListener(IPAddress.Loopback, mPort);
                mListener.ExclusiveAddressUse = true;
                mListener.Start();
            }
            catch (SocketException)
            {
                mListener = null;
            }
        }

        public bool IsFirstInstance
        {
            get { return mListener != null; }
        }

        public void ListenForArgumentsFromSuccessiveInstances()
        {
            Thread thread = new Thread(listen);
            thread.IsBackground = true;
            thread.Start();
        }

        private void listen()
        {
            TcpListener listener = mListener;
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    // Dispose stopped the listener
                    return;
                }
                string[] args;
                try
                {
                    BinaryReader reader = new BinaryReader(client.GetStream());
                    args = new string[reader.ReadInt32()];
                    for (int i = 0; i < args.Length; i++)
                    {
                        args[i] = reader.ReadString();
                    }
                    // wait for the later copy to close first: the side that closes first keeps
                    // its port in TIME_WAIT for a minute, and this port must stay free for the
                    // next start to bind
                    reader.Read();
                }
                catch (IOException e)
                {
                    // the later copy went away before its whole command line came
                    MeldaNo.Logger.LogException(e);
                    continue;
                }
                finally
                {
                    client.Close();
                }
                EventHandler<ArgumentsReceivedEventArgs> handler = ArgumentsReceived;
                if (handler != null)
                {
                    handler(this, new ArgumentsReceivedEventArgs(args));
                }
            }
        }

        public void PassArgumentsToFirstInstance(string[] args)
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(IPAddress.Loopback, mPort);
                using (BinaryWriter writer = new BinaryWriter(client.GetStream()))
                {
                    writer.Write(args.Length);
                    foreach (string arg in args)
                    {
                        writer.Write(arg);
                    }
                }
            }
        }

        public void Dispose()
        {
            if (mListener != null)
            {
                TcpListener listener = mListener;
                mListener = null;
                listener.Stop();
            }
        }
    }
}
