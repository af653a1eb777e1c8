using UnityEngine;

public class Mst : SingletonBehavior<Mst> {
	public MstStage[] mstStage;
	public MstGimmick[] mstGimmick;
	public MstStageGimmick[] mstStageGimmick;
}
