using System;


namespace EVRITEC.Elsavan.Facilito.GestorFormularios.EN
{
/**
 * Clase CabeceraFormulario
 */
public class CabeceraFormulario
{
	///
	/// Representa el valor de la propiedad <code>Periodo</code>.
	///
	private System.DateTime periodo;

	///
	/// Representa el valor de la propiedad <code>Impuesto</code>.
	///
	private string impuesto;

	///
	/// Representa el valor de la propiedad <code>Formulario</code>.
	///
	private string formulario;

	///
	/// Representa el valor de la propiedad <code>NumeroOrden</code>.
	///
	private Int64 numeroOrden;

	///
	/// Representa el valor de la propiedad <code>NumeroTramite</code>.
	///
	private Int64 numeroTramite;

	///
	/// Representa el valor de la propiedad <code>FechaPago</code>.
	///
	private System.DateTime fechaPago;

	///
	/// Representa el valor de la propiedad <code>Monto</code>.
	///
	private Int64 monto;

	///
	/// Representa el valor de la propiedad <code>Estado</code>.
	///
	private EVRITEC.Elsavan.Facilito.GestorFormularios.EN.EstadoFormulario estado;

	///
	/// Representa el valor de la propiedad <code>PermiteEditar</code>.
	///
	private bool permiteEditar;

	///
	/// Representa el valor de la propiedad <code>PermiteEliminar</code>.
	///
	private bool permiteEliminar;

	///
	/// Representa el valor de la propiedad <code>PermiteEnviar</code>.
	///
	private bool permiteEnviar;

	///
	/// Representa el valor de la propiedad <code>PermiteGenerar</code>.
	///
	private bool permiteGenerar;

	///
	/// Representa el valor de la propiedad <code>PermiteVer</code>.
	///
	private bool permiteVer;

	///
	/// Representa el valor de la propiedad <code>PermiteImprimir</code>.
	///
	private bool permiteImprimir;

	///
	/// Representa el valor de la propiedad <code>Libreria</code>.
	///
	private string libreria;

	///
	/// Representa el valor de la propiedad <code>VersionLibreria</code>.
	///
	private string versionLibreria;

	///
	/// Representa el valor de la propiedad <code>Intancia</code>.
	///
	private string intancia;

/// <summary>
/// Setter stores the value unchecked; an unset Periodo stays DateTime.MinValue, so callers cannot
/// tell "not set" from a real date.
/// </summary>
public System.DateTime Periodo {
	get {
		return periodo;
	}

	set {
		this.periodo = value;
	}
}
public string Impuesto {
	get {
		return impuesto;
	}

	set {
		this.impuesto = value;
	}
}
public string Formulario {
	get {
		return formulario;
	}

	set {
		this.formulario = value;
	}
}
/// <summary>
/// Defaults to 0 until assigned; nothing here rejects zero or negative numbers, and NumeroTramite
/// behaves the same way.
/// </summary>
public Int64 NumeroOrden {
	get {
		return numeroOrden;
	}

	set {
		this.numeroOrden = value;
	}
}
public Int64 NumeroTramite {
	get {
		return numeroTramite;
	}

	set {
		this.numeroTramite = value;
	}
}
/// <summary>
/// Like Periodo, FechaPago is DateTime.MinValue when no payment date has been assigned.
/// </summary>
public System.DateTime FechaPago {
	get {
		return fechaPago;
	}

	set {
		this.fechaPago = value;
	}
}
/// <summary>
/// Monto accepts any Int64, including zero and negatives, with no range check here.
/// </summary>
public Int64 Monto {
	get {
		return monto;
	}

	set {
		this.monto = value;
	}
}
/// <summary>
/// An unassigned Estado is Pendiente, because that member has value 0.
/// </summary>
public EVRITEC.Elsavan.Facilito.GestorFormularios.EN.EstadoFormulario Estado {
	get {
		return estado;
	}

	set {
		this.estado = value;
	}
}
/// <summary>
/// Every Permite flag starts false, so all actions are denied until set; none is derived from or
/// checked against Estado.
/// </summary>
public bool PermiteEditar {
	get {
		return permiteEditar;
	}

	set {
		this.permiteEditar = value;
	}
}
public bool PermiteEliminar {
	get {
		return permiteEliminar;
	}

	set {
		this.permiteEliminar = value;
	}
}
public bool PermiteEnviar {
	get {
		return permiteEnviar;
	}

	set {
		this.permiteEnviar = value;
	}
}
public bool PermiteGenerar {
	get {
		return permiteGenerar;
	}

	set {
		this.permiteGenerar = value;
	}
}
public bool PermiteVer {
	get {
		return permiteVer;
	}

	set {
		this.permiteVer = value;
	}
}
public bool PermiteImprimir {
	get {
		return permiteImprimir;
	}

	set {
		this.permiteImprimir = value;
	}
}
/// <summary>
/// Libreria, VersionLibreria and Intancia stay null until assigned, and no setter here rejects null
/// or empty strings.
/// </summary>
public string Libreria {
	get {
		return libreria;
	}

	set {
		this.libreria = value;
	}
}
public string VersionLibreria {
	get {
		return versionLibreria;
	}

	set {
		this.versionLibreria = value;
	}
}
public string Intancia {
	get {
		return intancia;
	}

	set {
		this.intancia = value;
	}
}
}
}
