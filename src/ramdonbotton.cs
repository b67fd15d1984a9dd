/*
 * Drives a row of seven random symbols that the player must match in order. generate_array fills
 * the shared array with values from 1 to 8 and puts the matching box sprite on seven
 * SpriteRenderers. On the "stream" object, each press reported by control_listen moves the row one
 * slot left and scores the symbol just passed, raising button_hit or button_miss for
 * particle_manage to consume. After the seventh press the counters reset, and
 * inicio_posicion_stream makes the next Update regenerate the row and move it back to a
 * camera-relative start.
 */
using UnityEngine;
using UnityEngine.UI;


public class ramdonbotton : MonoBehaviour
{
	public static  int counter;
	public static int counter2;
	public static bool inicio_posicion_stream;
	public static int button_hit2;
	public static bool button_hit;
	public static int button_miss2;
	public static bool button_miss;
	/// <summary>
	/// Static and shared by every instance, so a generate_array call from any instance overwrites
	/// the symbols that presses are compared against. Only indices 0 to 6 are used.
	/// </summary>
	public static int[] array=new int[8];
	public static int miss_counter=0;
	public static int hit_counter=0;
	public static int stream_7_simbol_completo=0;
	Rigidbody2D rb;
	public static bool stream_en_uso;
	public Sprite box1;
	public Sprite box2;
	public Sprite box3;
	public Sprite box4;
	public Sprite box5;
	public Sprite box6;
	public Sprite box7;
	public Sprite box8;
	public static Sprite current_image;
	Image [] images;	
	Sprite [] images2;		
	SpriteRenderer [] images3;
	public static bool stream_moved;
	
	void Start()
	{
		miss_counter=0;
		hit_counter=0;
		rb=GetComponent<Rigidbody2D>();
		images3=this.gameObject.GetComponentsInChildren<SpriteRenderer>();
		generate_array();
		reinicia_stream();
	}
	
	void Update ()
	{
		if(control_listen.botton_presed==true && this.rb.gameObject.name=="stream")
		{
			move_stream();
		}
		if(inicio_posicion_stream==true && this.rb.gameObject.name=="stream")
		{
			inicio_posicion_stream=false;
			generate_array();
			reinicia_stream();
		}
		
	
	}
	
	//**********************
	public void move_stream()
	{
		control_listen.botton_presed=false;
		if(this.rb.gameObject.name=="stream")
		{ 
			counter++;
			this.rb.transform.position+= new Vector3(-1.62f,0f,0f);
			stream_moved=true;
		}
		
			// Update calls this only on the "stream" object, so counter was just increased above.
			if(array[counter-1]==control_listen.current_botton)
			{ 
				button_hit2=1;
				button_hit=true;
				hit_counter++;
			}
			else
			{
				button_miss2=1;
				button_miss=true;
				miss_counter++;
			}
			// For example, the seventh press compares array[6]. counter then returns to 0, and the
			// hit and miss counts are zeroed in the same call.
			if(counter==7)
			{	
				stream_en_uso=false;
			
				inicio_posicion_stream=true;
				counter=0;
				miss_counter=0;
				hit_counter=0;
				stream_7_simbol_completo=1;
			}
			else
			{
				stream_en_uso=true;
			}
	}
	//***********
	public void generate_array()
	{
		int temp;
		for(int i=0;i<7;i++)
		{
			// Random.Range with int arguments excludes its upper bound, so temp is 1 to 8,
			// matching box1 to box8.
			temp=Random.Range(1,9);
			array[i]=temp;
			
			if(temp==1)
			{
				current_image=box1;
			}
			else if(temp==2)
			{
				current_image=box2;
			}
			else if(temp==3)
			{
				current_image=box3;
			}
			else if(temp==4)
			{
				current_image=box4;
			}
			else if(temp==5)
			{
				current_image=box5;
			}
			else if(temp==6)
			{
				current_image=box6;
			}
			else if(temp==7)
			{
				current_image=box7;
			}
			else if(temp==8)
			{
				current_image=box8;
			}
			// Needs at least seven SpriteRenderers on this object and its children, or this
			// indexing throws.
			images3[i].sprite=current_image;
		}
	}
	//*******************
	public void reinicia_stream()
	{
		if(this.rb.gameObject.name=="stream")
		{ 
			inicio_posicion_stream=false;
			counter=0;
			Vector3 m = Camera.main.transform.position;
			// Starts 18.35 right, 2.81 up and 12 ahead of the main camera; each press then moves
			// it 1.62 left.
			this.rb.transform.position=new Vector3(m.x +18.35f,m.y +2.81f,m.z +12.0f);
			stream_moved=false;
			for(int i=0;i<7;i++)
			{
				images3[i].enabled=true;
			}
		}
	}
}
