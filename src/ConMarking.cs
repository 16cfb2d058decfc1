/*
 * Polls touch input every 0.03 seconds from a coroutine, casting a camera ray through the mouse
 * position while any finger is down. The first hit on layer 8 during a touch moves the
 * CameraRelativeControl target to that point and sets ancarOn. Lifting every finger clears ancarOn
 * and re-arms the one-shot flag.
 */
using UnityEngine;
using System.Collections;
//******** このスクリプトが変数化されている上に"Untagged Camera" = "scene Camera"でプロジェクト書き出し時に”NullReferenceException: Object reference not set to an instance of an object”が出て起動や遷移ができない場合は”Scene Camera”(Main Camera上)のタグを”MainCamera”又は"Untagged"に変更しよう ******//
[System.Serializable] //変数化可能なスクリプトにするおまじない
public class ConMarking : MonoBehaviour
{

		//変数宣言//
		private bool oneTapFlg;			//マルチタッチを制御する為の物//


		//flg用のray、raycasterの宣言と値//
		private Ray ray;				//ポインタに発射するRayを宣言//初期化はupdate//
		/// <summary>
		/// Filled by Physics.Raycast in rayHit and read only when that call returns true.
		/// </summary>
		private RaycastHit hit;				//Rayが当たったポインタの座標を// //扱いやすい形に整理して収集する//初期化はupdate//
		private Vector3 touchPos;		//Rayを操る二次元ベクトルを宣言//
		private int layerMask;
		private CameraRelativeControl cameraControl;



		public virtual IEnumerator Start()//IEnum型、以下WaitSecが0.03秒ごとに起動//
		{
				// init must come first because touchSetting and rayHit dereference cameraControl.
				init();
				while(true){
						touchSetting();//激重!!//タッチのポイントに主にray&cameraを重点的に宣言//
						rayHit();  //rayが延長線上で何かとぶつかったかどうかをチェックです//
						yield return new WaitForSeconds(0.03f);//0.03秒後にスタートに戻る//
				}												//30fps状態//over40だと重、下げる//
		}														//android端末での操作を意識してIEnumに変更//
		
		public virtual void Update(){



		}

		//何回でも使う用のfunc/method/def//
		public virtual void init(){
				touchPos = new Vector3(999,999,999);//Rayをどっか遠くに飛ばす//
				// 256 is 1 << 8, so the raycast considers only layer 8.
				layerMask = 256;//ApplyNunoボーンに乗ってるか調べるだけ//
				// Needs an object tagged Player with a CameraRelativeControl, or later calls will
				// throw.
				cameraControl = (CameraRelativeControl)GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof(CameraRelativeControl));
		}


		public virtual void touchSetting(){
				//誰も触ってなかったら一回停止//
				if(Input.touchCount == 0){
						oneTapFlg = false;//つかまり情報をリセット//
						// rayHit ignores this ray, since it acts only while a touch is down.
						ray = camera.ScreenPointToRay(touchPos);//マウスポインタよりも後ろの方に飛ばす//
						cameraControl.ancarOn = false;
				}
				//誰か触ってたら検知しろ//
				if(Input.touchCount >= 1){
						ray = camera.ScreenPointToRay(Input.mousePosition);//マウスポインタの位置からrayを発進させます//
						}
		}





		public virtual void rayHit(){//Rayが当たったかどうかのジャッジを行う//
				if (Input.touchCount >= 1 && Physics.Raycast (ray, out hit, 50f,layerMask)){
						// Stays true until every touch ends, so the target moves once per touch.
						if(oneTapFlg == false){
								oneTapFlg = true;//1in//

								//targetの座標情報をRayの座標情報に書き換える処理//

								var v = cameraControl.targetTrs.position;
								// Only x and y take the hit point; the target keeps its own z.
								v.x = hit.point.x;
								v.y = hit.point.y;
								cameraControl.targetTrs.position = v;

								cameraControl.ancarOn = true;
						}
				}
		}
		public virtual void Main()
		{
				
		}



}
