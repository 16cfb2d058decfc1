/*
 * Once a second, pushes this object's rigidbody with a random force: y from 1000 to 1299, x and z
 * from 100 to 299, integer Random.Range excluding the upper bound.
 */
using UnityEngine;
using System.Collections;
[System.Serializable] //変数化可能なスクリプトにするおまじない
public class ConNuno : MonoBehaviour
{




		public virtual IEnumerator Start()//IEnum型、以下WaitSecが1秒ごとに起動//
		{
				while(true){
						yield return new WaitForSeconds (1F);
						//上方向気味の単純ランダムアクション//
						rigidbody.AddForce (new Vector3(Random.Range(100,300),Random.Range(1000,1300),Random.Range(100,300)));
				}
		}


		



		public virtual void Update(){
				
				
				
		}

		







		public virtual void Main()
		{
		
		}

}
