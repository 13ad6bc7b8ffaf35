/*
 * Lowers a value by 0.6 on each zararveruzak call, shows it every frame in the "canbar" EnergyBar,
 * and calls levelfailed on "Kodlar" once it drops below 1.
 */
using UnityEngine;
[AddComponentMenu("VMotor/MotorControl")]
public class kopekzarar : MonoBehaviour
{
	EnergyBar canbar;
	menu kodlar;

    public float zararsayi=500;
    void Update()
    { 
        // The int cast truncates, so 0.9 shows as 0.
        canbar._valueCurrent=(int)zararsayi;
        
        
    }
    void Start()
    { canbar = GameObject.Find("canbar").GetComponent<EnergyBar>();
        kodlar = GameObject.Find("Kodlar").GetComponent<menu>();
        

    }
    public void  zararveruzak() 
    { zararsayi=zararsayi-0.6f;

        if (zararsayi<1 )
        { if (kodlar.zarargorsunmu)
            {



                kodlar.levelfailed();
                // Clearing the flag stops later calls from running levelfailed again.
                kodlar.zarargorsunmu=false;

            }
                
        }
                
    }

}
