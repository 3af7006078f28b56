using System;
using Genesis_ROM_Patcher;

// Prints each code given on the command line in its raw and its letter form.
foreach (var arg in args)
{
    try
    {
        var code = new GameGenie(arg);
        Console.WriteLine("{0}: {1} {2}", arg, code.ToString(false), code.ToString());
    }
    catch (Exception e)
    {
        Console.WriteLine("{0}: {1}", arg, e.Message);
    }
}
