/*
 * Picks which members of two groups are marked in Stc.setoAry, from digits of Stc.nowNumText and
 * the group sizes in Stc. DanjyoScore works out a percent from four fixed digit positions, lets
 * DanjoKeyword replace it with 100 for listed words, and splits Stc.setoIki between the two
 * groups. It then shuffles each group's index array and sets setoAry to 1 for the first chosen
 * count of each. Stc.wariaiA2 and Stc.wariaiB2 receive the counts, and RareSetoObj is told when a
 * bonus index was not picked.
 */
using UnityEngine;

public class Danjyo : MonoBehaviour {

    private int baseInt;
    public RareSetoObj rareSetoObjCs;

    
    public void DanjyoScore () {
        int digitA;
        int leadNo;
        string percentText;
        int percent;

        int wariUp;
        int wariDown;

        int danjoRoulette;
        int danjoRouletteNo;

        int jyoRoulette;
        int jyoRouletteNo;

        // nowNumText needs at least 27 characters with digits at positions 23 to 26, or Substring
        // or int.Parse throws. The parity of position 23 decides which group gets the percent.
        baseInt = int.Parse( Stc.nowNumText.Substring( 23, 1 )) % 2;

        digitA = int.Parse( Stc.nowNumText.Substring( 24, 1 ) );
        // leadNo is 0–10, so percentText has two or three digits; digits 7 and 8 give 15 % 11 = 4,
        // and with 3 at position 26 the text is "43". A leadNo of 10 gives values like 105, which
        // the clamp cuts to 100.
        leadNo = ( digitA + (int.Parse( Stc.nowNumText.Substring( 25, 1 )))) % 11;
        percentText = leadNo.ToString() + Stc.nowNumText.Substring( 26, 1 );
        percent = Mathf.Clamp( int.Parse( percentText ), 0, 100 );

        percent = DanjoKeyword ( percent );

        wariUp = Stc.wariaiA;
        wariDown = Stc.wariaiB;

        // On an odd digit the two groups swap roles here and swap back at the end, so wariaiA2
        // always belongs to group A.
        if ( baseInt == 1 ) {
            wariUp = Stc.wariaiB;
            wariDown = Stc.wariaiA;
        }
        

        //人数計算
        int upNum = Mathf.RoundToInt(percent * 0.01f * wariUp);
        upNum = Mathf.Clamp ( upNum, 0, Stc.setoIki );

        int downNum = Stc.setoIki - upNum;
        // If the other group cannot take the rest, the surplus goes back to the first; for example
        // setoIki 30, upNum 9 and wariDown 15 gives downNum 21, so upNum becomes 15 and downNum
        // 15.
        if ( downNum > wariDown ) {
            upNum += downNum - wariDown;
            downNum = wariDown;
        }

        Stc.wariaiA2 = upNum;
        Stc.wariaiB2 = downNum;

        if ( baseInt == 1 ) {
            Stc.wariaiB2 = upNum;
            Stc.wariaiA2 = downNum;
        }


        //---男子---
        for ( int i=0; i<Stc.wariaiA; i++ ) {
            // Each position is swapped with a random index in [0, wariaiA); Unity's int
            // Random.Range excludes the top value. Afterwards the first wariaiA2 entries are the
            // ones marked.
            danjoRoulette = UnityEngine.Random.Range( 0, Stc.wariaiA );
            danjoRouletteNo = Stc.danshiAry[ danjoRoulette ];
            Stc.danshiAry[ danjoRoulette ] = Stc.danshiAry[ i ];
            Stc.danshiAry[ i ] = danjoRouletteNo;
        }

        for ( int i=0; i<Stc.wariaiA2; i++ ) {
            Stc.setoAry[ Stc.danshiAry[ i ] ] = 1;
        }

        //---女子---
        for ( int i=0; i<Stc.wariaiB; i++ ) {
            jyoRoulette = UnityEngine.Random.Range( 0, Stc.wariaiB );
            jyoRouletteNo = Stc.jyoshiAry[ jyoRoulette ];
            Stc.jyoshiAry[ jyoRoulette ] = Stc.jyoshiAry[ i ];
            Stc.jyoshiAry[ i ] = jyoRouletteNo;
        }

        for ( int i=0; i<Stc.wariaiB2; i++ ) {
            Stc.setoAry[ Stc.jyoshiAry[ i ] ] = 1;
        }



        //---特別な瀬戸
        if ( Stc.bonusSetoFlag ) {

            // With the bonus on, index 6 is checked when bonusSetoSexFlag is false and index 7
            // when it is true; SetoDown is called only if that index was not marked above.
            if ( Stc.bonusSetoSexFlag == false && Stc.setoAry[ 6 ] == 0 ) {
                rareSetoObjCs.SetoDown();
            }

            if ( Stc.bonusSetoSexFlag == true && Stc.setoAry[ 7 ] == 0 ) {
                rareSetoObjCs.SetoDown();
            }
        }
    }


    // ----------------------
    private int DanjoKeyword( int value ) {

        int     tanswer = value;

        //男子(baseInt==0)
        if ( baseInt == 0 ) {
            if ( Stc.nowText == "胸" )    { tanswer = 100; }else
            if ( Stc.nowText == "胸部" )  { tanswer = 100; }else
            if ( Stc.nowText == "胸部" )  { tanswer = 100; }else
            if ( Stc.nowText == "乳房" )   { tanswer = 100; }else
            if ( Stc.nowText == "乳" )  { tanswer = 100; }else
            if ( Stc.nowText == "乳" )  { tanswer = 100; }else
            if ( Stc.nowText == "美人" ){ tanswer = 100; }else
            if ( Stc.nowText == "色情本" ){ tanswer = 100; }else
            {}
        }

        //女子
        else{
            if ( Stc.nowText == "恋爱" )  { tanswer = 100; }else
            if ( Stc.nowText == "生理" )  { tanswer = 100; }else
            if ( Stc.nowText == "EXILE" )  { tanswer = 100; }else
            if ( Stc.nowText == "流放" )   { tanswer = 100; }else
            if ( Stc.nowText == "第三代" ) { tanswer = 100; }else
            if ( Stc.nowText == "3JSB" ) { tanswer = 100; }else
            if ( Stc.nowText == "第三代JSB" ) { tanswer = 100; }else
            if ( Stc.nowText == "JSB" )   { tanswer = 100; }else
            if ( Stc.nowText == "帅哥" ) { tanswer = 100; }else
            {} 
        }


        return tanswer;
    }
}
