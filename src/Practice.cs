/*
 * One practice-log entry: the topic number and when it was practised (PublicCls.practiseRecord).
 */
using System;

namespace GalneRa
{
    public class Practice
    {
        public int NO;
        public DateTime Time;
    }
}
