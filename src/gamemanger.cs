/*
 * Runs the nine-board game. play reports each placed mark to remap, which writes it into map and
 * picks the next board from the cell's position. remap then rebuilds the per-board copy in
 * smallmap and its tenth layer of board results, and checks that layer for a win or a draw. If the
 * game goes on, it either lets the computer move or opens cells for the player through Next. The
 * computer scores trial moves on the maps copy and fires the chosen cell through its play
 * component, which calls remap again. Results are added to the PlayerPrefs keys that canshu reads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


//当我分离新手引导的脚本时 有太多地方有些冲突 最后只能分离出带AI和PVP两个游戏
public class gamemanger : MonoBehaviour {
    
    

    public static gamemanger _instance;

    /// <summary>
    /// Cells hold 0 for empty, 1 for an x mark and 2 for an o mark, indexed [row, column] over the
    /// 9x9 grid. Row 9 is read by no board.
    /// </summary>
    public int[,] map = new int[10, 9];//整体的棋盘

     /// <summary>
     /// Layers 0 to 8 copy each 3x3 board, with smallmap[i, j, n] = map[n/3*3 + i, n%3*3 + j], so
     /// board 5 spans map rows 3 to 5 and columns 6 to 8. Layer 9 holds board n's result at [n/3,
     /// n%3]: 0 open, 1 x line, 8 o line, 2 full without a line.
     /// </summary>
     public int[,,] smallmap = new int[3, 3, 10];//9个小棋盘

    public GameObject t;

    /// <summary>
    /// The 81 cell objects with play components, indexed row * 9 + column to match map.
    /// </summary>
    public GameObject[] list;


    /// <summary>
    /// Board index 0 to 8 where the next mark must go.
    /// </summary>
    public int next;

    public GameObject tishi;

    /// <summary>
    /// Hint marker that Next spawns over the target board; the following remap destroys it.
    /// </summary>
    private GameObject ti;

    public GameObject xwin;

    public GameObject owin;

    public GameObject ping;

    public bool withAI ;

    /// <summary>
    /// Scratch copy of smallmap that AI fills in. pingfen places its trial marks here and clears
    /// them again, so the search never changes map or smallmap.
    /// </summary>
    private int[,,] maps = new int[3, 3, 10];

    /// <summary>
    /// remap sets it after opening the board for the player. AIplay clears it, so the remap caused
    /// by the computer's own mark takes the player's branch.
    /// </summary>
    public bool turnAI ;

    /// <summary>
    /// Set by resmap when the target board is already decided, which lets the next move go on any
    /// open board. It is cleared once that move's cells or board are chosen.
    /// </summary>
    public bool allin ;

    public int AIhard;

    /// <summary>
    /// Win overlays per board, indexed like layer 9: hong shows for result 8 and lan for result 1.
    /// </summary>
    public GameObject[] hong;

    public GameObject[] lan;
   

    void Update()
    {
       
    }

    public void remap(int i, int j, bool isx)//人下完棋后 检查整体棋盘
    {
        if (isx)
        {
            // The mark must be in map before resmap runs, so the board copies and results include
            // it.
            map[i, j] = 1;
        }
        else
        {
            map[i, j] = 2;
        }

        Destroy(ti);
        

        // The cell's position inside its own 3x3 board names the next board. For example, a mark
        // at map[4, 7] gives 1*3 + 1 = 4, the centre board.
        next = i % 3 * 3 + j % 3;//确定下一个棋盘

        // This has to come before the end checks below, since they read the layer 9 results it
        // refreshes.
        resmap();//检查小棋盘的输赢

        //判断输赢和平局
        
        if (finalend(9) == 1)
        {
            // A line of three x boards on layer 9 multiplies to 1 and counts as a player win under
            // loosenumber.
            PlayerPrefs.SetInt("loosenumber", PlayerPrefs.GetInt("loosenumber") + 1);
            Instantiate(xwin, Vector3.zero, Quaternion.identity);
            
        }
        else if (finalend(9) == 512)
        {

            // A line of three o boards multiplies to 8*8*8 = 512 and is counted under Winnumber.
            PlayerPrefs.SetInt("Winnumber", PlayerPrefs.GetInt("Winnumber") + 1);
            Instantiate(owin, Vector3.zero, Quaternion.identity);
        }
        else if (smallmap[0, 0, 9] * smallmap[0, 1, 9] * smallmap[0, 2, 9] * smallmap[1, 0, 9] * smallmap[1, 1, 9] * smallmap[1, 2, 9] * smallmap[2, 0, 9] * smallmap[2, 1, 9] * smallmap[2, 2, 9] != 0)
        {
            PlayerPrefs.SetInt("pingnumber", PlayerPrefs.GetInt("pingnumber") + 1);
            Instantiate(ping, Vector3.zero, Quaternion.identity);
        }
        else if (withAI && turnAI)         //如果开启人机模式且轮到AI下棋
        {
            // With a free choice, the computer ranks every undecided board by bestAIg for player
            // value 1 and plays on the best one.
            if (allin)              //如果没有下棋的地方
            {
                int ma = -888888;
                int ei = 0;
                for (int i0 = 0; i0 < 9; i0++)
                {
                    if (ma < bestAIg(i0, 1) && smallmap[i0 / 3, i0 % 3, 9] == 0)
                    {
                        ma = bestAIg(i0, 1);
                        ei = i0;

                    }
                }
                allin = false;
                next = ei;      //重修改下棋的地方
               
            }
            // AI closes every cell and arms only the chosen one. Its play component then calls
            // remap again on its next Update.
            AI();
        }
        else
        {
            // Opens the board for the player. turnAI is set afterwards, so the remap caused by the
            // player's next mark goes to the computer.
            Next(next);         //轮到玩家下棋
            turnAI = true;
        }
    }

    private void Backtomain() {
        SceneManager.LoadScene(0);
    }
       

    
  

    /// <summary>
    /// Rebuilds layers 0 to 8 from map on every call, then refinal fills in results for boards that
    /// are still open.
    /// </summary>
    private void resmap()           //检查小棋盘的输赢
    {
        int i;
        int j;
        int n;
        for(n = 0; n < 9; n++)
        {
            for(i = 0; i < 3; i++)
            {
                for(j = 0; j < 3; j++)
                {
                   
                   int p1 = n / 3 * 3 + i;
                   int p2 = n % 3 * 3 + j;
                   smallmap[i, j, n] = map[p1,p2];
                }
            }
        }
        refinal();

        // A target board with result 1, 8 or 2 frees the next move.
        if(smallmap[next / 3 , next % 3 , 9 ] != 0)
        {
            allin = true;
        }
    }

    /// <summary>
    /// Returns 1 for an x line, 512 for an o line, 8 for a line of three 2-products, 2 for a full
    /// board with no line, 0 otherwise.
    /// </summary>
    private int end(int i)            //返回某个小棋盘输赢状态
    {
        int result = 0;
        int now = 0;
        // Each pass tests row j, then column j. The first line found stops the loop, but a
        // diagonal found afterwards still overwrites the result.
        for (int j = 0; j < 3; j++)
        {
            now = smallmap[j, 0, i] * smallmap[j, 1, i] * smallmap[j, 2, i];
            if (now == 1 || now == 8 || now == 512)
            {
                result = now;
                break;
            }
            else
            {
                now = smallmap[0, j, i] * smallmap[1, j, i] * smallmap[2, j, i];
                if (now == 1 || now == 8 || now == 512)
                {
                    result = now;
                    break;
                }
          }
        }
        now = smallmap[0, 0, i] * smallmap[1, 1, i] * smallmap[2, 2, i];
        if (now == 1 || now == 8 || now == 512)
        {
            result = now;
            
        }
        now = smallmap[0, 2, i] * smallmap[1, 1, i] * smallmap[2, 0, i];
        if (now == 1 || now == 8 || now == 512)
        {
            result = now;
            
        }
        // A full board with no line is decided but won by nobody: no line test reads 2 as a win.
        if (result == 0 && smallmap[0, 0, i] * smallmap[0, 1, i] * smallmap[0, 2, i] * smallmap[1, 0, i] * smallmap[1, 1, i] * smallmap[1, 2, i] * smallmap[2, 0, i] * smallmap[2, 1, i] * smallmap[2, 2, i] != 0)
        {
            result = 2;
        }
        return result;

    }

    /// <summary>
    /// Reads layer 9, where board results are 1, 8 or 2. A result of 2 in a line keeps its product
    /// from reaching 1 or 512; for example, 2*8*8 = 128.
    /// </summary>
    private int finalend(int i)            //整体棋盘输赢 读取9这个棋盘
    {
        int result = 0;
        int now = 0;
        for (int j = 0; j < 3; j++)
        {
            now = smallmap[j, 0, i] * smallmap[j, 1, i] * smallmap[j, 2, i];
            if (now == 1 || now == 512)
            {
                result = now;
                break;
            }
            else
            {
                now = smallmap[0, j, i] * smallmap[1, j, i] * smallmap[2, j, i];
                if (now == 1 || now == 512)
                {
                    result = now;
                    break;
                }
            }
        }

        now = smallmap[0, 0, i] * smallmap[1, 1, i] * smallmap[2, 2, i];
        if (now == 1 || now == 512)
        {
            result = now;

        }
        now = smallmap[0, 2, i] * smallmap[1, 1, i] * smallmap[2, 0, i];
        if (now == 1 || now == 512)
        {
            result = now;

        }
        return result;
    }

    private void refinal()       //更新总棋盘 记录小棋盘输赢
    {
       int n = 0;
        for(int i = 0; i < 3; i++)
        {
            for(int j = 0; j < 3; j++)
            {
                // Only open boards are evaluated, so a board keeps its first result even if more
                // marks land in it later.
                if (smallmap[i, j, 9] == 0)
                {
                    // n counts row by row, so board n's result lands at [n/3, n%3].
                    smallmap[i, j, 9] = end(n);
                    
                }
                n++;
            }
        }
        Ending();
    }

    private void Next(int next)  //双人模式切换谁下
    {
        if (allin == false)         //如果不是所有棋盘都满
        {
            for (int j = 0; j < 81; j++)   //将所有棋盘的可以下棋参数设置为不能下
            {
                list[j].GetComponent<play>().canbedown = false;
                // In two-player mode every cell's isx flips each turn, so whichever cell is
                // clicked next places the other mark.
                if(!withAI)
                {
                    list[j].GetComponent<play>().isx = !list[j].GetComponent<play>().isx;       //true为轮到谁下棋
                }               
            }
            // Opens only the empty cells of board next; for example, board 7 spans rows 6 to 8 and
            // columns 3 to 5.
            for (int i = (next / 3) * 3; i < (next / 3) * 3 + 3; i++)
            {
                        for(int j = (next % 3) * 3; j < (next % 3) * 3 + 3; j++)
                        {
                            if (map[i, j] == 0)
                            {
                            
                        
                            list[i * 9 +j].GetComponent<play>().canbedown = true;
                            
                            }
                           
                        }
            }                       //将带下棋的小棋盘设置为可以下棋
            // One hint position per board. ti keeps the spawned marker so the next remap can
            // destroy it.
            if(next == 0)
            {
                ti = Instantiate(tishi, new Vector3(-3.54f, 3.08f, 0f), Quaternion.identity);
            }
            else if (next == 1)
            {
                ti = Instantiate(tishi, new Vector3(-0.24f, 3.08f, 0f), Quaternion.identity);
            }
            else if (next == 2)
            {
                ti = Instantiate(tishi, new Vector3(3.14f, 3.08f, 0f), Quaternion.identity);
            }
            else if (next == 3)
            {
                ti = Instantiate(tishi, new Vector3(-3.54f, -0.02f, 0f), Quaternion.identity);
            }
            else if (next == 4)
            {
                ti = Instantiate(tishi, new Vector3(-0.24f, -0.03f, 0f), Quaternion.identity);
            }
            else if (next == 5)
            {
                ti = Instantiate(tishi, new Vector3(3.14f, -0.02f, 0f), Quaternion.identity);
            }
            else if (next == 6)
            {
                ti = Instantiate(tishi, new Vector3(-3.54f, -3.3f, 0f), Quaternion.identity);
            }
            else if (next == 7)
            {
                ti = Instantiate(tishi, new Vector3(-0.14f, -3.3f, 0f), Quaternion.identity);
            }
            else if (next == 8)
            {
                ti = Instantiate(tishi, new Vector3(3.14f, -3.3f, 0f), Quaternion.identity);
            }
           

        }
        else                        //如果所有棋盘都满
        {
            // Free choice: every empty cell on the grid is opened, no hint is placed and allin is
            // cleared.
            for (int i = 0; i < 81; i++)
            {
                if (map[i/ 9, i % 9] == 0)
                {
                    list[i].GetComponent<play>().canbedown = true;
                    if (!withAI)
                    {
                        list[i].GetComponent<play>().isx = !list[i].GetComponent<play>().isx;
                    }
                }
                else {
                    list[i].GetComponent<play>().canbedown = false;
                }
            }
            allin = false ;

          
        }


    }



    private void AI()
    {
        int n ;
        for ( n = 0; n < 81; n++)              //关闭玩家下棋
        {
            list[n].GetComponent<play>().canbedown = false;
        }
        int chose = 0;
        int i;
        
        // Copies all ten layers, board results included, so the search starts from the current
        // position.
        for(n = 0; n < 10; n++)                     //格式化数组 确保对于AI的数组是正确的
        {
            for(i = 0; i < 3; i++)
            {
                for(int j = 0; j < 3; j++)
                {
                    maps[i, j, n] = smallmap[i, j, n];
                }
            }
        }


        // Difficulty 1 searches two moves deep, 2 searches three and 3 searches five. Any other
        // value leaves chose at 0, the top-left cell of board next.
        switch (AIhard)            //确定下棋方案
        {
            case 1:
                
                chose = BeterAI();
                break;
            case 2:
                chose = bestAI();
                break;
            case 3:

                
                chose = mmb();
                break;
            
        }

        AIplay(chose);        

            
        
    }

    /// <summary>
    /// Cell a (1 to 9) of board next is scored for player value 1 and doubled. From that is
    /// subtracted the best value-2 score on board a-1, the board this cell would send play to.
    /// pingfen removes its trial mark before returning, so the reply is scored without it. Returns
    /// the 0-based cell.
    /// </summary>
    private int BeterAI()                     //单层算法 不考虑对手下一步的情况
    {
        int ma = -8888 ;                    //最大值
        int a = 1;
        int chosePart = 1;                 //选择
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (2 * (pingfen(1, a, next)) - Aig(2, a - 1) > ma)
                {
                    // The score is computed again for the assignment. Since every pingfen call
                    // leaves maps as it found it, both calls give the same value.
                    ma = 2 * (pingfen(1, a, next)) - Aig(2, a - 1);
                    chosePart = a;
                }
                a++;
            }
        }
        return chosePart-1;
    }

    /// <summary>
    /// Uses BeterAI's weighting for any player and board, with the other value replying, but
    /// returns the best score rather than the cell. b is 2 for player 1 and 1 otherwise.
    /// </summary>
    private int BeterAIg(int n , int player)        //单层算法 考虑对手下一步
    {
        int ma = -8888;
        int a = 1;
        int b = 1;
        if (player == 1)
        {
            b = 2;
        }
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (2 * (pingfen(player, a, n)) - Aig(b, a - 1) > ma)
                {
                    ma = 2 * (pingfen(player, a, n)) - Aig(b, a - 1);
       
                }
                a++;
            }
        }
        return ma;
    }

    /// <summary>
    /// Weights the move by 4 and subtracts BeterAIg, the opponent's best two-move score on the
    /// board that the move sends play to.
    /// </summary>
    private int bestAI()                        //两层算法
    {
        int ma = -888888;
        int a = 1;
        int chosePart = 1;
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (4 * (pingfen(1, a, next)) - BeterAIg(a - 1, 2) > ma)
                {
                    ma = 4 * (pingfen(1, a, next)) - BeterAIg(a - 1, 2);
                    chosePart = a;
                }
                a++;
            }
        }
        return chosePart - 1;
    }

    /// <summary>
    /// Best 4-weighted score for per on board n against the other value's BeterAIg reply. remap
    /// also uses it to rank whole boards.
    /// </summary>
    private int bestAIg(int n,int per)
    {
        int ma = -888888;
        int a = 1;
        int b = 1;
        if (per == 1)
        {
            b = 2;
        }
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (4*(pingfen(per, a, n)) - BeterAIg(a - 1, b) > ma)
                {
                    ma = 4 * (pingfen(per, a, n)) - BeterAIg(a - 1, b);
                }
                a++;
            }
        }
        return ma;
    }

    private int morethanbest()
    {
        int ma = -888888;
        int a = 1;
        int chosePart = 1;
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (8 * (pingfen(1, a, next)) - bestAIg(a - 1, 2) > ma)
                {
                    ma = 8 * (pingfen(1, a, next)) - bestAIg(a - 1, 2);
                    chosePart = a;
                }
                a++;
            }
        }
        return chosePart - 1;
    }

    /// <summary>
    /// Best 8-weighted score for per on board n, minus the other value's bestAIg on the board each
    /// move leads to. mmb uses it as the opponent's reply.
    /// </summary>
    private int morethanbestg(int n , int per)
    {
        int ma = -888888;
        int a = 1;
        
        int b = 1;
        if (per == 1)
        {
            b = 2;
        }
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (8 * (pingfen(per, a,n)) - bestAIg(a - 1, b) > ma)
                {
                    ma = 8 * (pingfen(per, a, n)) - bestAIg(a - 1, b);
                    
                }
                a++;
            }
        }
        return ma;
    }

    /// <summary>
    /// Weight 16 against the opponent's morethanbestg reply, the same score tested and stored.
    /// </summary>
    private int mmb()                               //三层算法
    {
        int ma = -888888;
        int a = 1;
        int chosePart = 1;
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (16 * (pingfen(1, a, next)) - morethanbestg(a - 1, 2) > ma)
                {
                    ma = 16 * (pingfen(1, a, next)) - morethanbestg(a-1,2);
                    chosePart = a;
                }
                a++;
            }
        }
        return chosePart - 1;
    }

    private int XXk(int per , int n)          //检查能在一步完成的情况 如果能 加分
    {
        int sum = 0;
        int count = 0;
        int product = 0;
        for(int i = 0; i < 3; i++)
        {
            sum = maps[0, i, n] + maps[1, i, n] + maps[2, i, n];
            product = maps[0, i, n] * maps[1, i, n] * maps[2, i, n];
            if(sum == per * 2 && product == 0)
            {
                count++;
            }

            sum = maps[i, 0, n] + maps[i, 1, n] + maps[i, 2, n];
            product = maps[i, 0, n] * maps[i, 1, n] * maps[i, 2, n];
            if (sum == per * 2 && product == 0)
            {
                count++;
            }
        }

        sum = maps[0, 0, n] + maps[1, 1, n] + maps[2, 2, n];
        product = maps[0, 0, n] * maps[1, 1, n] * maps[2, 2, n];
        if (sum == per * 2 && product == 0)
        {
            count++;
        }

        sum = maps[0, 2, n] + maps[1, 1, n] + maps[2, 0, n];
        product = maps[0, 2, n] * maps[1, 1, n] * maps[2, 0, n];
        if (sum == per * 2 && product == 0)
        {
            count++;
        }


        return count;
    }

    /// <summary>
    /// Scores placing per in cell c (1 to 9) of board n. It takes 100 off if per already holds a
    /// line there and 10 off for each XXk line before the move. It adds 10 for each XXk line after
    /// the move and takes 100 off if the board c sends play to is decided. It adds 1000 for a new
    /// line, plus 100000 when the meta layer also has a line. Occupied cells return -9999999
    /// untouched.
    /// </summary>
    private int pingfen(int per , int c , int n)            //评分算法
    {
        int i; 
        int j;
        int score = 0;              //总分
        int flag = 0;               //标志某一方是否获胜
        int product = 0;            //相乘
        int winProduct = per * per * per;  //获胜时的值

        for (int row = 0; row < 3; row++)                   //横行纵行加分与减分
        {
            product = maps[0, row, n] * maps[1, row, n] * maps[2, row, n];
            if (product == winProduct)
            {
                flag = product;
            }

            product = maps[row, 0, n] * maps[row, 1, n] * maps[row, 2, n];
            if (product == winProduct)
            {
                flag = product;
            }
        }
        product = maps[0, 0, n] * maps[1, 1, n] * maps[2, 2, n];
        if (product == winProduct)
        {
            flag = product;
        }
        product = maps[0, 2, n] * maps[1, 1, n] * maps[2, 0, n];
        if (product == winProduct)
        {
            flag = product;
        }

        if (flag != 0)
        {
            score -= 100;
        }
        // before keeps the pre-move line state, so only a line that this move creates earns the
        // 1000 bonus.
        int before = flag;          // a line per already held is not won by this move

        score -= (XXk(per, n)) * 10;  //如果对方一步就能完成

        // c = 6 gives row 1, column 2.
        i = (c - 1) / 3;            //换算坐标
        j = (c - 1) % 3;

        if (maps[i, j, n] == 0)                         //不考虑被占用的情况
        {
            maps[i, j, n] = per;
        }
        else
        {
            return -9999999;
        }

        if (smallmap[(c - 1) / 3, (c - 1) % 3, 9] != 0)     //不考虑平局的情况
        {
            score -= 100;
        }

        for (int row = 0; row < 3; row++)               //横行纵行加分与减分
        {
            product = maps[0, row, n] * maps[1, row, n] * maps[2, row, n];
            if (product == winProduct)
            {
                flag = product;
            }

            product = maps[row, 0, n] * maps[row, 1, n] * maps[row, 2, n];
            if (product == winProduct)
            {
                flag = product;
            }
        }
        product = maps[0, 0, n] * maps[1, 1, n] * maps[2, 2, n];
        if (product == winProduct)
        {
            flag = product;
        }
        product = maps[0, 2, n] * maps[1, 1, n] * maps[2, 0, n];
        if (product == winProduct)
        {
            flag = product;
        }
        // A move turning 2,0,0 into 2,2,0 for per 2 raises XXk by one and nets +10 against the
        // earlier deduction.
        score += (XXk(per, n)) * 10 ;
        
        // Only a line made by this move earns the bonus.
        if (flag != 0 && before == 0)
        {
            score += 1000;
        }

        // flag carries over from the check before the move, so a line per already held also passes
        // this test.
        if (flag != 0 && Daju(i, j, per))
        {
            score += 100000;
        }

       
        
        // Clearing the trial mark keeps maps unchanged for the next candidate and for the reply
        // searches.
        maps[i, j, n] = 0;
        return score;
        
        
    }

    private bool Daju(int I , int J , int per)          // 如果拿到一个大棋盘上的子
    {
        int a = 0;
        int n = 0;

        for (int i = 0; i < 3; i++)
        {
            
            n = maps[i, 0, 9] * maps[i, 1, 9] * maps[i, 2, 9];
            if (n == 1 || n == 512)
            {
                a = n;

            }
            n = maps[0, i, 9] * maps[1, i, 9] * maps[2, i, 9];
            if (n == 1 || n == 512)
            {
                a = n;

            }
        }

        n = maps[0, 0, 9] * maps[1, 1, 9] * maps[2, 2, 9];
        if (n == 1 || n == 512)
        {
            a = n;

        }

        n = maps[0, 2, 9] * maps[1, 1, 9] * maps[2, 0, 9];
        if (n == 1 || n == 512)
        {
            a = n;

        }

        return a != 0;
    }

    private int Ais(int per, int n)          //寻找AI最高的给分
    {
        int high = -999999 ;                   
        int chosepart = 0;
        int i;
        for(i = 1; i < 10; i++)
        {
            if (pingfen(per, i, n) > high)
            {
                chosepart = i;
                high = pingfen(per, i, n);
            }
        }
        chosepart--;
        return chosepart;
    }

    /// <summary>
    /// Returns the highest score on board n.
    /// </summary>
    private int Aig(int per , int n)         //返回最高分
    {
        // Starts below the -9999999 returned for occupied cells, so a full board gives -9999999.
        int high = -99999999;
        int i;
        for (i = 1; i < 10; i++)
        {
            if (pingfen(per, i, n) > high)
            {
                high = pingfen(per, i, n);
                
            }
        }
        return high;
    }

    private void AIplay(int chose)          //AI下棋子 将下棋子时要显示图像
    {
        // Converts board next and cell chose into a list index. For example, next = 5 and chose =
        // 7 give row 3 + 2 = 5 and column 6 + 1 = 7, which is index 52.
        int whereC = (next / 3 * 3 + chose / 3) * 9 + (next % 3 * 3 + chose % 3);
       
        // Flipping isx makes this cell place the other mark. isdown and canbedown let its play
        // Update place the mark and call remap.
        list[whereC].GetComponent<play>().isx = !list[whereC].GetComponent<play>().isx;
        list[whereC].GetComponent<play>().isdown = true;
        list[whereC].GetComponent<play>().canbedown = true;

        // With turnAI false, the remap caused by this mark opens the next board for the player.
        turnAI = false;

    }

    private void Ending()           //显示当一个小棋盘下完的图像
    {
        int n = 0;
        for (int i = 0; i < 3; i++)
        {
            for (int j = 0; j < 3; j++)
            {
                if (smallmap[i, j, 9] == 8)
                {
                    hong[n].SetActive(true);
                    
                }
                else if (smallmap[i, j, 9] == 1)
                {
                    lan[n].SetActive(true);
                    
                }
                else
                {
                    // Results 0 and 2 hide both overlays.
                    hong[n].SetActive(false);
                    lan[n].SetActive(false);
                }
                n++;
            }
        }
    }
    
}
