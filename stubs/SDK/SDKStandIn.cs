// Plain stand-in: the record of the calls made to the SDK stand-ins of this folder, one line each ("Class.method arguments"), for the host and the tests to read.
using System.Collections.Generic;

public static class SDKStandIn
{
    public static readonly List<string> Calls = new List<string>();
}
