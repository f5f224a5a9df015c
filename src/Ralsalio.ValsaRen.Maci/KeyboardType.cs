using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci {
/* * * * * * * * * * * * * * * * * * * * * * *
 *   Enumeration values for different kinds  *
 * * * * * * * * * * * * * * * * * * * * * * */
/// This enumeration declared the various types of keyboards on terminals.
///
	[ComVisible(true)]
[Guid("09184136-C814-459B-879C-E67EFA0C44C9")]
public enum KeyboardType
{
/// <summary>
/// Apart from the touch entry, the values equal the key count, so KBD_16_KEYS is 16 and KBD_24_KEYS
/// is 24. KBD_16_KEYS_1000 takes 17 only to stay distinct from the other 16-key type.
/// </summary>
NO_KEYBOARD = 0,
KBD_16_KEYS = 16,
KBD_16_KEYS_1000 = 17,
KBD_18_KEYS = 18,
KBD_24_KEYS = 24,
/// <summary>
/// 0x8001 (32769) lies outside the key-count range and has its high bit set.
/// </summary>
KBD_TOUCH = 0x8001,
}
}
