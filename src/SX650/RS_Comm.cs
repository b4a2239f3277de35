namespace SX650
{
    using System;

    /// <summary>
    /// The serial link to the device, run on Form80LodingEX's worker thread. Receive (mode 1)
    /// sends 'R' and takes ACK, the length (4 bytes, big-endian) and the setup block; send (mode
    /// 0) sends 'W', the length and the program's setup block, and takes ACK, or NAK when the
    /// device refuses it. The block travels in the device's byte order.
    /// </summary>
    public unsafe class RS_Comm : IDisposable
    {
        private const byte REQ_RX = 0x52;
        private const byte REQ_TX = 0x57;
        private const byte ACK = 0x06;
        private const byte NAK = 0x15;
        private int hComm;
        private int mode;
        private byte[] block;
        /// <summary>
        /// CheckEnd's code: 0 to 2 while it runs, 3 when the block is through, 4 no answer, 5 a
        /// broken reply.
        /// </summary>
        private volatile int state;
        private volatile int rx_len;
        private volatile bool f_stop;

        private RS_Comm(int h, int mode)
        {
            this.hComm = h;
            this.mode = mode;
            this.block = new byte[sizeof(__setup_ifo)];
            if (mode == 0)
            {
                fixed (byte* p = this.block)
                {
                    Buffer.MemoryCopy(Module.pSetup, p, this.block.Length, this.block.Length);
                    Module.BigendProg((__setup_ifo*)p);
                }
            }
        }

        /// <summary>
        /// Opens COMn at 115200 baud, 8 bits, no parity, one stop bit; null when it can't.
        /// </summary>
        public static RS_Comm Open(int mode, int port)
        {
            // Read and write access, an existing port.
            int h = Module.CreateFile("COM" + port, 0xC0000000u, 0u, null, 3u, 0u, 0);
            if (h == -1)
            {
                return null;
            }
            _DCB dcb = new _DCB();
            _COMMTIMEOUTS timeouts = new _COMMTIMEOUTS();
            timeouts.ReadIntervalTimeout = 200;
            timeouts.ReadTotalTimeoutConstant = 3000;
            Module.GetCommState(h, &dcb);
            dcb.DCBlength = (uint)sizeof(_DCB);
            dcb.BaudRate = 115200;
            dcb.fBits = 1;
            dcb.ByteSize = 8;
            dcb.Parity = 0;
            dcb.StopBits = 0;
            if (Module.SetCommState(h, &dcb) == 0 || Module.SetCommTimeouts(h, &timeouts) == 0)
            {
                Module.CloseHandle(h);
                return null;
            }
            Module.SetupComm(h, 4096u, 4096u);
            // Drops whatever either queue still holds.
            Module.PurgeComm(h, 15u);
            return new RS_Comm(h, mode);
        }

        public void Run()
        {
            this.state = (this.mode == 1) ? this.Receive() : this.Send();
        }

        private int Receive()
        {
            byte[] head = new byte[5];
            head[0] = REQ_RX;
            this.state = 1;
            if (!this.Write(head, 0, 1) || this.Read(head, 0, 1) == 0)
            {
                return 4;
            }
            if (head[0] == NAK)
            {
                Module.fReqNGend = true;
                return 3;
            }
            if (head[0] != ACK || this.Read(head, 1, 4) != 4 || (head[1] << 24 | head[2] << 16 | head[3] << 8 | head[4]) != this.block.Length)
            {
                return 5;
            }
            this.state = 2;
            while (this.rx_len < this.block.Length)
            {
                int got = this.Read(this.block, this.rx_len, Math.Min(4096, this.block.Length - this.rx_len));
                if (got == 0 || this.f_stop)
                {
                    return 5;
                }
                this.rx_len += got;
            }
            fixed (byte* p = this.block)
            {
                Module.BigendProg((__setup_ifo*)p);
            }
            return 3;
        }

        private int Send()
        {
            int len = this.block.Length;
            byte[] head = { REQ_TX, (byte)(len >> 24), (byte)(len >> 16), (byte)(len >> 8), (byte)len };
            this.state = 1;
            if (!this.Write(head, 0, 5))
            {
                return 4;
            }
            for (int off = 0; off < len; off += 4096)
            {
                if (this.f_stop || !this.Write(this.block, off, Math.Min(4096, len - off)))
                {
                    return 4;
                }
            }
            this.state = 2;
            if (this.Read(head, 0, 1) == 0)
            {
                return 4;
            }
            if (head[0] == NAK)
            {
                Module.fReqNGend = true;
            }
            else if (head[0] != ACK)
            {
                return 5;
            }
            return 3;
        }

        private bool Write(byte[] buf, int off, int count)
        {
            uint done = 0;
            fixed (byte* p = buf)
            {
                return Module.WriteFile(this.hComm, p + off, (uint)count, &done, null) != 0 && done == count;
            }
        }

        /// <summary>
        /// Reads up to count bytes, within the timeouts that Open set.
        /// </summary>
        private int Read(byte[] buf, int off, int count)
        {
            uint got = 0;
            fixed (byte* p = buf)
            {
                Module.ReadFile(this.hComm, p + off, (uint)count, &got, null);
            }
            return (int)got;
        }

        public int CheckEnd()
        {
            return this.state;
        }

        public int CheckRxLen()
        {
            return this.rx_len;
        }

        /// <summary>
        /// Copies the received block, in host byte order, to the setup block at des.
        /// </summary>
        public void CopyRx(__setup_ifo* des)
        {
            fixed (byte* p = this.block)
            {
                Buffer.MemoryCopy(p, des, this.block.Length, this.block.Length);
            }
        }

        public void Stop()
        {
            this.f_stop = true;
        }

        public void Dispose()
        {
            Module.CloseHandle(this.hComm);
        }
    }
}
