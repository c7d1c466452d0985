/*
 * Picks one of 46 obstacle prefabs at random and hands its Resources path, with an x and a z
 * value, to the TerrainOperator. RandomObstacle draws an index, and a switch maps each index to a
 * path and two numbers. These are kept in fields that every call overwrites. ReciveNwObject then
 * receives them.
 */
using UnityEngine;

[System.Serializable]
public class DataBase : MonoBehaviour {

		/// <summary>
		/// Receiver of every chosen obstacle. The @ prefix lets the C# keyword operator be used as
		/// the field name.
		/// </summary>
		public TerrainOperator @operator;

		/// <summary>
		/// Scratch fields holding the latest pick, overwritten by each call.
		/// </summary>
		int bone;
		string path;
		float x;
		float z;

	public virtual void RandomObstacle (int kosc) {
		// Random.Range with ints excludes its maximum, so bone runs from 0 to 45, giving each case
		// a 1 in 46 chance.
		bone = Random.Range(0,46);

		// Every value from 0 to 45 has a case, so path, x and z are always set before the call at
		// the end.
		switch(bone)
		{
		case 0:
			path = "1_Boxes/Boxes";
			x = 3.5f;
			z = 2.5f;
			break;
		case 1:
			path = "1_Concierge/Concierge";
			x = 6.0f;
			z = 3.0f;
			break;
		case 2:
			path = "1_Shack/Shack";
			x = 9.0f;
			z = 4.0f;
			break;
		case 3:
			path = "2_GarbageCan/GarbageCan";
			x  = 3;
			z = 4;
			break;
		case 4:
			path = "4_Boxes/Boxes";
			x  = 5;
			z = 4;
			break;
		case 5:
			path = "1_AnimatedTree/AnimatedTree1";
			x  = 2.5f;
			z = 1.5f;
			break;
		case 6:
			path = "3_Tree/Tree";
			x  = 2;
			z = 1.5f;
			break;
		case 7:
			path = "1_WC/WC";
			x  = 1.5f;
			z = 1.5f;
			break;
		case 8:
			// Several cases share a folder but load a different prefab inside it, such as Barrel1
			// and Barrel2 here.
			path = "2_Barrels/Barrel1";
			x  = 2;
			z = 2;
			break;
		case 9:
			path = "2_Barrels/Barrel2";
			x  = 2;
			z = 2;
			break;
		case 10:
			path = "1_Shed/Shed";
			x  = 10;
			z = 5;
			break;
		case 11:
			path = "1_Garbage/Garbage1";
			x  = 5.5f;
			z = 5;
			break;
		case 12:
			path = "1_Garbage/Garbage2";
			x  = 7;
			z = 6;
			break;
		case 13:
			path = "1_Garbage/Garbage3";
			x  = 5.5f;
			z = 4.5f;
			break;
		case 14:
			path = "1_Garbage/Garbage4";
			x  = 6;
			z = 4;
			break;
		case 15:
			path = "1_House/House";
			x = 10.0f;
			z = 4.0f;
			break;
		case 16:
			path = "1_Staff/Staff";
			x = 3.7f;
			z = 3.2f;
			break;
		case 17:
			path = "1_Staff2/Staff2";
			x = 3.7f;
			z = 2.6f;
			break;
		case 18:
			path = "5_Lantern/Lantern";
			x = 1.2f;
			z = 1.1f;
			break;
		case 19:
			path = "Lift/Lift";
			x = 3.2f;
			z = 1.5f;
			break;
		case 20:
			path = "2_Boxes/Box";
			x = 2.8f;
			z = 2.7f;
			break;
		case 21:
			path = "4_MiniPole/MiniPole";
			x = 3.0f;
			z = 2.0f;
			break;
		case 22:
			path = "2_LayingPole/LayingPole";
			x = 8.3f;
			z = 1.8f;
			break;
		case 23:
			path = "3_Newspaper/NewspaperBox";
			x = 8.5f;
			z = 1.8f;
			break;
		case 24:
			path = "4_Aquarium/Aquarium";
			x = 4.5f;
			z = 3.5f;
			break;
		case 25:
			path = "4_Dirt/Dirt";
			x = 5.0f;
			z = 4.5f;
			break;
		case 26:
			path = "4_Wired/Wired";
			x = 4.0f;
			z = 2.8f;
			break;
		case 27:
			path = "5_BigLantern/BigLantern";
			x = 1.5f;
			z = 1.2f;
			break;
		case 28:
			path = "Fance/Fence1Hor";
			x = 3.3f;
			z = 0.8f;
			break;
		case 29:
			path = "Fance/Fence1Vert";
			x = 0.7f;
			z = 3.2f;
			break;
		case 30:
			path = "Fance/Fence2Hor";
			x = 3.9f;
			z = 0.8f;
			break;
		case 31:
			path = "Fance/Fence2Vert";
			x = 1.5f;
			z = 2.8f;
			break;
		case 32:
			path = "Fance/Fence3Hor";
			x = 3.6f;
			z = 0.7f;
			break;
		case 33:
			path = "Fance/Fence3Vert";
			x = 0.8f;
			z = 3.3f;
			break;
		case 34:
			path = "Fance/Fence4Hor";
			x = 3.2f;
			z = 0.6f;
			break;
		case 35:
			path = "Fance/Fence5Hor";
			x = 4.0f;
			z = 0.6f;
			break;
		case 36:
			path = "Fance/Fence5Vert";
			x = 1.5f;
			z = 3.1f;
			break;
		case 37:
			path = "Fance/Fence6Hor";
			x = 3.6f;
			z = 0.6f;
			break;
		case 38:
			path = "Fance/Fence6Vert";
			x = 0.9f;
			z = 3.3f;
			break;
		case 39:
			path = "Fance/SmallFanceLeft";
			x = 4.4f;
			z = 0.7f;
			break;
		case 40:
			path = "Fance/SmallFanceRight";
			x = 5.3f;
			z = 0.9f;
			break;
		case 41:
			path = "Fance/SmallFanceRight2";
			x = 3.4f;
			z = 1.1f;
			break;
		case 42:
			path = "Glue/Glue";
			x = 4.7f;
			z = 3.2f;
			break;
		case 43:
			// Train and Car have x = 35, far larger than any other entry.
			path = "Train/Train";
			x = 35.0f;
			z = 3.0f;
			break;
		case 44:
			path = "Car/Car";
			x = 35.0f;
			z = 5.0f;
			break;
		case 45:
			path = "Loudspeaker/Loudspeaker";
			x = 1.0f;
			z = 0.7f;
			break;
		}

		// If @operator is not assigned, this call throws a NullReferenceException.
		@operator.ReciveNwObject(path, x, z);
	}
}
