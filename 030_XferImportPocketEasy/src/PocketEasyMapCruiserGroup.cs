/*
 * Reuses OhOneMapCruiserGroup unchanged for PocketEasy, with no added members.
 */
using Db_Two2;
using Xfer;
using XferImportPrivira;

namespace XferImportPocketEasy {
	public class PocketEasyMapCruiserGroup : OhOneMapCruiserGroup {
	}
}
