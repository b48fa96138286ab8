namespace rod4plus
{
    /// <summary>
    /// Description of a beam 
    /// </summary>
    public struct tagBeamDescription
    {
        /// <summary>
        /// Two ints, two ushorts then an int make a 16-byte struct with Count at offset 12.
        /// </summary>
        public int Start;                       ///< angle of the first beam; unit: 1/10000 degree; int range -1800000 to 1850000
        public int Stop;                        ///< angle of the last beam; unit: 1/10000 degree; int range -1800000 to 1850000
        public ushort Resolution;               ///< angular resolution between the beams; unit: 1/10000 degree; values: 10000, 2500, 5000, 2500
        public ushort Res;                     ///< reserved
        public int Count;                      ///< number of beams; values:  1141, or 2281, or 1141

    }
    /// <summary>
    /// Header of a structure used for communication and control via UDP
    /// </summary>
    public struct tagHeader1
    {
        /// <summary>
        /// The four fields take 4 + 1 + 1 + 2 = 8 bytes, in this order.
        /// </summary>
        uint TotalSize;                        ///< size of all following bytes
        byte Size;                             ///< size of this header; value: 8
        byte FollowFlag;                       ///< flag that indicates that further UDP packages follow
        ushort RegID;                          ///< register ID; used to identify data streams
    }

    /// <summary>
    /// Header of a Command / Reply telegram
    /// </summary>
    public struct tagHeader2
    {
        byte Size;                            ///< size of this header; value: 8
        byte Desitination;                    ///< destination byte identifier
        byte Source;                          ///< source byte identifier
        byte TelegramType;                    ///< telegram type: PP_UDP_TYPE_CMD, PP_UDP_TYPE_REPLY_SUCCESS, PP_UDP_TYPE_REPLY_FAILURE
    }

    /// <summary>
    /// components of a UDP telegram type.
    /// </summary>
    public struct tagUdpTelegramType
    {
        /// <summary>
        /// With default sequential layout, H1 takes bytes 0-7 and H2 bytes 8-11. Id then sits at
        /// 12, BlockNo at 14 and ScanNo at 16, for 20 bytes.
        /// </summary>
        tagHeader1 H1;                       ///< \ref tagHeader1
        tagHeader2 H2;                       ///< \ref tagHeader2
        ushort Id;                           ///< Identifier to identify the message type; e.g. PP_UDP_SETACTIVEAPPLICATIONS = 4
        ushort BlockNo;                      ///< Block size for file download
        uint ScanNo;                         ///< Scan no to identify when used with measurement data
    }
}
