/*
 * Prints each CoreLib transform of the first argument, using the second argument as the
 * byte-coding key.
 */
#:project ../src/CoreLib.csproj
using System.Text;
using static CoreLib.CoreUtility;
using static System.Console;

var data = Encoding.UTF8.GetBytes(args[0]);
byteEncode(data, data.Length, args[1]);
WriteLine(Convert.ToHexString(data));
// This restores data in place, so coreEncode receives the original text.
byteDecode(data, data.Length, args[1]);
WriteLine(Encoding.UTF8.GetString(data));
var core = coreEncode(data);
WriteLine(Convert.ToHexString(core));
WriteLine(Encoding.UTF8.GetString(coreDecode(core)));
WriteLine(pathMapper(args[0]));
