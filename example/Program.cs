// Example: does the engine's part in starting Cipher, then encodes or decodes each argument through Cipher.Instance.
using System;
using System.Linq;
using UnityEngine;

if (args.Length == 0 || args[0] != "encode" && args[0] != "decode")
{
	Console.Error.WriteLine("usage: encode TEXT... | decode BASE64...");
	return 1;
}
new GameObject().AddComponent<Cipher>();
foreach (var text in args.Skip(1))
{
	Console.WriteLine(args[0] == "encode" ? Cipher.Instance.encode(text) : Cipher.Instance.decode(Convert.FromBase64String(text)));
}
return 0;
