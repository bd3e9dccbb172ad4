# Kerberos realm stand-in for Windows integrated security, sourced by start.sh with a folder of its own:
# a local MIT Kerberos realm whose KDC listens on 127.0.0.1:8888, so the SQL client gets its ticket
# for MSSQLSvc/localhost. The SQL Server stand-in takes that ticket unchecked.
krb=$1
export KRB5_CONFIG=$krb/krb5.conf KRB5_KDC_PROFILE=$krb/krb5.conf KRB5CCNAME=FILE:$krb/ccache
rm -rf "$krb" && mkdir -p "$krb"
cat > "$krb/krb5.conf" <<CONF
[libdefaults]
	default_realm = ORDERS.TEST
	dns_lookup_kdc = false
	dns_canonicalize_hostname = false
	rdns = false
[realms]
	ORDERS.TEST = {
		kdc = 127.0.0.1:8888
		database_name = $krb/principal
		key_stash_file = $krb/stash
	}
[kdcdefaults]
	kdc_ports = 8888
	kdc_tcp_ports = 8888
CONF
kdb5_util create -s -r ORDERS.TEST -P realm-master > /dev/null 2>&1
kadmin.local -r ORDERS.TEST -q "addprinc -pw orders web" > /dev/null 2>&1
kadmin.local -r ORDERS.TEST -q "addprinc -randkey MSSQLSvc/localhost" > /dev/null 2>&1
krb5kdc -r ORDERS.TEST -P "$krb/kdc.pid"
echo orders | kinit web > /dev/null
