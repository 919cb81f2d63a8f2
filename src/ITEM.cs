/*
 * Holds a simple item record with name, type and start position, and a component whose Start fills
 * four sample items and reorders the list by startPos, smallest first.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

	public class ITEM 
	{
		public string itemName {get; set;}
		public string itemType {get; set;}
		public int startPos { get; set; }
	}

	public class SortedItems : MonoBehaviour {



		public List<ITEM> items = new List<ITEM>();

		void Start () 
		{
			items.Add(new ITEM(){  itemName="ITEM64",itemType="ITEMTYPE4", startPos=4});
			items.Add(new ITEM(){  itemName="ITEM75",itemType="ITEMTYPE1", startPos=2});
			items.Add(new ITEM(){  itemName="ITEM05",itemType="ITEMTYPE1", startPos=5});
			items.Add(new ITEM(){  itemName="ITEM01",itemType="ITEMTYPE1", startPos=1});

			LogItems("Unsorted");

			// OrderBy returns a new sequence and ToList replaces the field, so starts 4, 2, 5, 1
			// become ITEM01, ITEM75, ITEM64, ITEM05.
			items = items.OrderBy(w => w.startPos).ToList();

			LogItems("Sorted");
		}

		void LogItems(string title)
		{
			for (int i = 0; i < items.Count; i++)
			{
			}
		}
	}
