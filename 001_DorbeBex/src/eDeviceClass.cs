/// <summary>
/// Lists device classes as speed tiers, some split by platform and by large or TV screens. None is
/// -1, so SlowDevice is 0 and each later member counts up by one, making qty 28, the number of real
/// classes.
/// </summary>
public enum eDeviceClass
{
    None = -1,
    
	SlowDevice,
    MediumDevice,
    
	FastDevice,
	FastDevice_Large,
	UltraDevice,
	UltraDevice_Large,
	
	AndroidSlowDevice,
	AndroidSlowLargeDevice,
	AndroidSlowTVDevice,
	
	AndroidMediumDevice,
	AndroidMediumLargeDevice,
	AndroidMediumTVDevice,
	
	AndroidMediumHighDevice,
	AndroidMediumHighLargeDevice,
	AndroidMediumHighTVDevice,
	
	AndroidFastDevice,
	AndroidFastLargeDevice,
	AndroidFastTVDevice,
	
	
	AndroidUltraDevice,
	AndroidUltraLargeDevice,
	AndroidUltraTVDevice,
	
	MetroMin,
	MetroLow,
	MetroMedium,
	MetroHigh,
	MetroUltra,

	MacOSDevice,	
    PSVitaFastDevice,	
    
	qty
}
