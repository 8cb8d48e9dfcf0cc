/*
 * Handles the delete-ranking dialog. Each of the three buttons logs an analytics event, plays its
 * own sound and forwards to the matching BtnSkyView method.
 */
using UnityEngine;

public class DeleteRanking : MonoBehaviour {

	public BtnSkyView sbsvCs;
	public MyAudio sound105;
	public MyAudio sound108;
	public MyAudio sound110;
	public GoogleAnalytics gaCs;

	public void PushButtonDeleteIn() {

        //【GA】
        gaCs.csClient( "OreNoKocho3D", "Title_Ranking", "Delete_Select" );


		sound105.Play();
		// Opens the confirmation; the Yes and No handlers below answer it.
		sbsvCs.RankingDeleteIn();
	}

	public void PushButtonDeleteYes() {

        //【GA】
        gaCs.csClient( "OreNoKocho3D", "Title_Ranking", "Delete_Yes" );


		sound110.Play();
		sbsvCs.RankingDeleteGoYes();
	}

	public void PushButtonDeleteNo() {

        //【GA】
        gaCs.csClient( "OreNoKocho3D", "Title_Ranking", "Delete_No" );


		sound108.Play();
		sbsvCs.RankingDeleteGoNo();
	}
}
