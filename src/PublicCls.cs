/*
 * The program's shared state: every window reads and writes these static members (licence state,
 * the chosen practice item, answers, scores, the simulated browser's and e-mail's records).
 */
using System;
using System.Collections.Generic;

namespace GalneRa
{
    public static partial class PublicCls
    {
    }
}
