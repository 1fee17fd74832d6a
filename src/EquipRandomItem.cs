/*
 * On click, equips a random template from the first database list with a random quality and level.
 * It does nothing without an equipment target or when that list is empty.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		List<InvBaseItem> templates = InvDatabase.list[0].items;
		if (templates.Count == 0) return;

		int maxQuality = 12;
		int index = Random.Range(0, templates.Count);
		InvBaseItem template = templates[index];
		InvGameItem item = new InvGameItem(index, template);
		item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		item.itemLevel = NGUITools.RandomRange(template.minItemLevel, template.maxItemLevel);
		equipment.Equip(item);
	}
}
