/*
 * Equips a fixed list of item IDs once at start, adding an InvEquipment if the object lacks one.
 * Each item found gets a random quality and level, and then the component removes itself.
 */
using UnityEngine;


[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment ie = GetComponent<InvEquipment>();
			if (ie == null) ie = gameObject.AddComponent<InvEquipment>();

			int maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int iid = itemIDs[i];
				InvBaseItem template = InvDatabase.FindByID(iid);

				if (template != null)
				{
					InvGameItem item = new InvGameItem(iid, template);
					// Random.Range with int arguments excludes the upper bound, so quality is 0 to
					// 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					item.itemLevel = NGUITools.RandomRange(template.minItemLevel, template.maxItemLevel);
					ie.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + iid);
			}
		}
		Destroy(this);
	}
}
