// Stand-in for the MSVC 2010 C++ standard library (std::) types and the template code the module instantiates.
using System.Runtime.InteropServices;
using System;
using std;

namespace std
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct bt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct bx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct bz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct hn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ia
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ib
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ic
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ie
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ig
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ik
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct jd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct jf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct jh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ji
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct jl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct jm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct jn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct jq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ju
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct jy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct jz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ka
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ke
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ki
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct kj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct kk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct kn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ko
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct kp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct kw
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct kx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ky
	{
		[StructLayout(LayoutKind.Sequential, Size = 40)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct kz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct la
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct lj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ms
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct mx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct my
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct mz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct na
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct nb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct nc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct nd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ne
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ng
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ni
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct no
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct np
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct nq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ns
	{
		[StructLayout(LayoutKind.Sequential, Size = 48)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nv
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct nx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ny
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct oi
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct oj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ok
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ol
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct om
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct oo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct op
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct oq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct os
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ow
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ox
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct oy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct oz
	{
		[StructLayout(LayoutKind.Sequential, Size = 336)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pa
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pb
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pe
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct pu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct pv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct px
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct py
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct pz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct qa
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct qb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct qf
	{
		[StructLayout(LayoutKind.Sequential, Size = 204)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct qg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct qh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ql
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct qs
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct qt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct qu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct qv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct qw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct qx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct qy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct qz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ra
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct rd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct rf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct rg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct rh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ri
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct rk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct rp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ru
	{
		[StructLayout(LayoutKind.Sequential, Size = 36)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rx
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ry
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct rz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct sa
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct sg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ty
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct uj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ur
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct uu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct uv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct uw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ux
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct uy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct uz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct va
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ve
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vi
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vs
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct vy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct vz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct wa
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wi
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct wj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct wo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct wq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ws
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ww
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct wx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct wy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct xr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct xs
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct xt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct xu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct xv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct xw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct xx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct xy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct xz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 88)]
	internal struct ya
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct ye
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ys
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct yz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct zd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ze
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zo
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct zz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aad
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aah
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aai
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aaj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct aak
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aal
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct aap
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct aaq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct aat
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct aav
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct aaw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aax
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aay
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aaz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abe
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abf
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abo
	{
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abr
	{
		[StructLayout(LayoutKind.Sequential, Size = 20)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct abx
	{
		[StructLayout(LayoutKind.Sequential, Size = 40)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aby
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aca
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acf
	{
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ach
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aci
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acj
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ack
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acl
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct aco
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acr
	{
		[StructLayout(LayoutKind.Sequential, Size = 20)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct act
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acv
	{
		[StructLayout(LayoutKind.Sequential, Size = 32)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acy
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct acz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ada
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adc
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ade
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adg
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adi
	{
		[StructLayout(LayoutKind.Sequential, Size = 12)]
		internal struct _Node
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ado
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct adq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct aen
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct afz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct agc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct agd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 20)]
	internal struct age
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct agf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct agi
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct agj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct agk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct agn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct agr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ags
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct agt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct agx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct agy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct aha
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct ahb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ahc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct locale
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct ios_base
	{
		[StructLayout(LayoutKind.Sequential, Size = 4)]
		internal struct failure
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 12)]
	internal struct exception
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Bool_struct
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct codecvt_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct system_error
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct runtime_error
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Exception_ptr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Container_proxy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Iterator_base12
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct _Container_base12
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Scalar_ptr_iterator_tag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct bidirectional_iterator_tag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct random_access_iterator_tag
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Nonscalar_ptr_iterator_tag
	{
	}

}

internal partial class Module1
{
	/// <summary>
	/// Iterator assignment: the iterator takes over the owner (the container's proxy word) of
	/// _Right. Iterators are not chained to their container, so the next-iterator word stays as
	/// the constructors leave it.
	/// </summary>
	internal static unsafe std._Iterator_base12* AssignIteratorBase(std._Iterator_base12* b, std._Iterator_base12* _Right)
	{
		*(int*)b = *(int*)_Right;
		return b;
	}

	// List iterators {proxy, next iterator, node}: built on a node of the list at _Plist.

	internal static unsafe std.kj* ConstructIterator(std.kj* b, std.ky._Node* _Pnode, std.kp* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.py* ConstructIterator(std.py* b, std.kw._Node* _Pnode, std.kn* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.pv* ConstructIterator(std.pv* b, std.qf._Node* _Pnode, std.qg* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.ra* ConstructIterator(std.ra* b, std.rx._Node* _Pnode, std.ry* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.nq* ConstructIterator(std.nq* b, std.nv._Node* _Pnode, std.nw* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	// Tree iterators have the same three words; the node is a tree node.

	internal static unsafe std.qw* ConstructIterator(std.qw* b, std.ru._Node* _Pnode, std.rv* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.nd* ConstructIterator(std.nd* b, std.ns._Node* _Pnode, std.nt* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	// List iterator steps: a node's next link is at offset 0, its previous link at offset 4.

	internal static unsafe std.jz* IncrementIterator(std.jz* b)
	{
		*(int*)((nint)b + 8) = *(int*)*(int*)((nint)b + 8);
		return b;
	}

	internal static unsafe std.jz* DecrementIterator(std.jz* b)
	{
		*(int*)((nint)b + 8) = *(int*)(*(int*)((nint)b + 8) + 4);
		return b;
	}

	internal static unsafe std.no* IncrementIterator(std.no* b)
	{
		*(int*)((nint)b + 8) = *(int*)*(int*)((nint)b + 8);
		return b;
	}

	internal static unsafe std.pu* IncrementIterator(std.pu* b)
	{
		*(int*)((nint)b + 8) = *(int*)*(int*)((nint)b + 8);
		return b;
	}

	internal static unsafe std.lj* IncrementIterator(std.lj* b)
	{
		*(int*)((nint)b + 8) = *(int*)*(int*)((nint)b + 8);
		return b;
	}

	internal static unsafe std.qz* IncrementIterator(std.qz* b)
	{
		*(int*)((nint)b + 8) = *(int*)*(int*)((nint)b + 8);
		return b;
	}

	internal static unsafe ATL.bv* DereferenceIterator(std.no* b)
	{
		return (ATL.bv*)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe LIST_NME_FILE_INFO* DereferenceIterator(std.qz* b)
	{
		return (LIST_NME_FILE_INFO*)(*(int*)((nint)b + 8) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.no* b, std.no* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.qz* b, std.qz* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	/// <summary>
	/// Next node in key order of the int64 map (nodes: left 0, parent 4, right 8, value 16, nil
	/// flag 41): the leftmost node of the right subtree, or else the first ancestor reached from
	/// its left side.
	/// </summary>
	internal static unsafe std.na* IncrementIterator(std.na* b)
	{
		nint node = *(int*)((nint)b + 8);
		nint next = *(int*)(node + 8);
		if (*(sbyte*)(next + 41) == 0)
		{
			while (*(sbyte*)(*(int*)next + 41) == 0)
			{
				next = *(int*)next;
			}
		}
		else
		{
			next = *(int*)(node + 4);
			while (*(sbyte*)(next + 41) == 0 && node == *(int*)(next + 8))
			{
				node = next;
				next = *(int*)(node + 4);
			}
		}
		*(int*)((nint)b + 8) = (int)next;
		return b;
	}

	internal static unsafe std.ni* DereferenceIterator(std.na* b)
	{
		return (std.ni*)(*(int*)((nint)b + 8) + 16);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.na* b, std.na* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	/// <summary>
	/// Next node of the CString-keyed map. Its node holds left 0, parent 4, right 8 and the value
	/// from 12; a link is taken as the head (nil) when it does not lead back: a real child's parent
	/// link names its parent, while the root and the head name each other.
	/// </summary>
	internal static unsafe std.qv* IncrementIterator(std.qv* b)
	{
		nint node = *(int*)((nint)b + 8);
		nint next = *(int*)(node + 8);
		if (*(int*)(next + 4) == (int)node && *(int*)(node + 4) != (int)next)
		{
			nint left = *(int*)next;
			while (*(int*)(left + 4) == (int)next && *(int*)(next + 4) != (int)left)
			{
				next = left;
				left = *(int*)next;
			}
		}
		else
		{
			next = *(int*)(node + 4);
			while (*(int*)(next + 4) != (int)node && node == *(int*)(next + 8))
			{
				node = next;
				next = *(int*)(node + 4);
			}
		}
		*(int*)((nint)b + 8) = (int)next;
		return b;
	}

	internal static unsafe std.rj* DereferenceIterator(std.qv* b)
	{
		return (std.rj*)(*(int*)((nint)b + 8) + 12);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.qv* b, std.qv* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	/// <summary>
	/// Drops the owner of the iterator held first in the pair; the bool needs nothing.
	/// </summary>
	internal static unsafe void DestroyPair(std.nc* b)
	{
		OrphanIterator((std._Iterator_base12*)b);
	}

	// List clear: frees every node after destroying its value, and leaves the head linked to
	// itself with the size at 0.

	internal static unsafe void Clear(std.jf* b)
	{
		std.ky._Node* head = *(std.ky._Node**)((nint)b + 4);
		std.ky._Node* node = *(std.ky._Node**)head;
		*(int*)head = (int)head;
		*(int*)((nint)head + 4) = (int)head;
		*(int*)((nint)b + 8) = 0;
		while (node != head)
		{
			std.ky._Node* next = *(std.ky._Node**)node;
			DestroyRecFileData((CRecFileData*)((nint)node + 8));
			delete((void*)node);
			node = next;
		}
	}

	internal static unsafe void Clear(std.ng* b)
	{
		std.nv._Node* head = *(std.nv._Node**)((nint)b + 4);
		std.nv._Node* node = *(std.nv._Node**)head;
		*(int*)head = (int)head;
		*(int*)((nint)head + 4) = (int)head;
		*(int*)((nint)b + 8) = 0;
		while (node != head)
		{
			std.nv._Node* next = *(std.nv._Node**)node;
			CStringDestruct((ATL.bv*)((nint)node + 8));
			delete((void*)node);
			node = next;
		}
	}

	/// <summary>
	/// LIST_NME_FILE_INFO is plain data, so only the nodes are freed.
	/// </summary>
	internal static unsafe void Clear(std.rg* b)
	{
		std.rx._Node* head = *(std.rx._Node**)((nint)b + 4);
		std.rx._Node* node = *(std.rx._Node**)head;
		*(int*)head = (int)head;
		*(int*)((nint)head + 4) = (int)head;
		*(int*)((nint)b + 8) = 0;
		while (node != head)
		{
			std.rx._Node* next = *(std.rx._Node**)node;
			delete((void*)node);
			node = next;
		}
	}

	/// <summary>
	/// Destroys a pair of a CString key (offset 0) and a list of LIST_NME_FILE_INFO (offset 4):
	/// the list's nodes and head go first, then the key.
	/// </summary>
	internal static unsafe void DestroyPair(std.rf* b)
	{
		std.rg* list = (std.rg*)((nint)b + 4);
		Clear(list);
		delete((void*)*(int*)((nint)list + 4));
		*(int*)((nint)list + 4) = 0;
		DestroyContainerBase((std._Container_base12*)list);
		CStringDestruct((ATL.bv*)b);
	}

	internal static unsafe void DestroyPair(std.rp* b)
	{
		// The same pair layout as DestroyPair's.
		DestroyPair((std.rf*)b);
	}

	/// <summary>
	/// Tears down the CString-keyed map (head at 8, size at 12): each node's pair at offset 12 is
	/// destroyed and the node freed, then the head. Its nodes carry no nil flag; every nil link
	/// points at the head.
	/// </summary>
	internal static unsafe void TidyTree(std.rh* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseFileListMap(b, *(std.ru._Node**)(head + 4));
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		*(int*)((nint)b + 12) = 0;
	}

	/// <summary>
	/// The subtree teardown of EraseSubtree for TidyTree's map, which stops at the head instead of a nil flag.
	/// </summary>
	internal static unsafe void EraseFileListMap(std.rh* b, std.ru._Node* _Rootnode)
	{
		std.ru._Node* node = _Rootnode;
		std.ru._Node* head = *(std.ru._Node**)((nint)b + 8);
		if (_Rootnode != head)
		{
			do
			{
				EraseFileListMap(b, (std.ru._Node*)(*(int*)((nint)node + 8)));
				node = (std.ru._Node*)(*(int*)node);
				DestroyPair((std.rf*)((nint)_Rootnode + 12));
				delete((void*)_Rootnode);
				_Rootnode = node;
			}
			while (node != head);
		}
	}

	// Deque of ReqFileListAccess (12 bytes: int, CString, int): {proxy, map, map size, offset,
	// size}. Each map slot holds one element in its own block, element i of the queue sits in slot
	// (offset + i) % map size, and a slot is non-null exactly while its element lives.

	internal static unsafe ReqFileListAccess* Front(std.ri* b)
	{
		return (ReqFileListAccess*)*(int*)(*(int*)((nint)b + 4) + *(int*)((nint)b + 12) * 4);
	}

	internal static unsafe void PopFront(std.ri* b)
	{
		int* slot = (int*)(*(int*)((nint)b + 4) + *(int*)((nint)b + 12) * 4);
		DestroyReqFileListAccess((ReqFileListAccess*)*slot);
		delete((void*)*slot);
		*slot = 0;
		uint off = (uint)(*(int*)((nint)b + 12)) + 1u;
		if (off >= (uint)(*(int*)((nint)b + 8)))
		{
			off = 0u;
		}
		uint size = (uint)(*(int*)((nint)b + 16)) - 1u;
		*(int*)((nint)b + 16) = (int)size;
		*(int*)((nint)b + 12) = size == 0u ? 0 : (int)off;
	}

	internal static unsafe void PushBack(std.ri* b, ReqFileListAccess* _Val)
	{
		uint mapSize = (uint)(*(int*)((nint)b + 8));
		uint off = (uint)(*(int*)((nint)b + 12));
		uint size = (uint)(*(int*)((nint)b + 16));
		if (mapSize <= size + 1u)
		{
			// Double the map (8 slots at first), keeping each element's slot index counted up
			// from the offset, so the wrapped part moves past the old end.
			uint newSize = mapSize == 0u ? 8u : mapSize * 2u;
			int* newMap = (int*)@new(newSize * 4u);
			int* oldMap = (int*)*(int*)((nint)b + 4);
			for (uint i = 0u; i < newSize; i++)
			{
				newMap[i] = 0;
			}
			for (uint j = 0u; j < mapSize; j++)
			{
				newMap[j >= off ? j : j + mapSize] = oldMap[j];
			}
			if (oldMap != null)
			{
				delete((void*)oldMap);
			}
			*(int*)((nint)b + 4) = (int)newMap;
			*(int*)((nint)b + 8) = (int)newSize;
			mapSize = newSize;
		}
		// Elements never move, so _Val may be an element of this queue.
		nint p = (nint)@new(12u);
		*(int*)p = *(int*)_Val;
		CStringConstruct((ATL.bv*)(p + 4), (ATL.bv*)((nint)_Val + 4));
		*(int*)(p + 8) = *(int*)((nint)_Val + 8);
		*(int*)(*(int*)((nint)b + 4) + (int)((off + size) % mapSize) * 4) = (int)p;
		*(int*)((nint)b + 16) = (int)(size + 1u);
	}

	/// <summary>
	/// std::string == C string: equal lengths and equal characters.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool StringEquals(std.bx* _Left, sbyte* _Right)
	{
		uint len = 0u;
		while (_Right[len] != 0)
		{
			len++;
		}
		return GetStringLength(_Left) == len && CompareChars(GetStringData(_Left), _Right, len) == 0;
	}

	// Allocators: _Count elements of the element size; a byte count past 32 bits throws.

	internal static unsafe std._Container_proxy* AllocateProxies(uint _Count, uint h)
	{
		return (std._Container_proxy*)@new(checked(_Count * 8u));
	}

	internal static unsafe char* AllocateWideChars(uint _Count, uint h)
	{
		return (char*)@new(checked(_Count * 2u));
	}

	internal static unsafe std.nv._Node* AllocateStringListNodes(uint _Count, uint h)
	{
		return (std.nv._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.kw._Node* AllocateMetaItemListNodes(uint _Count, uint h)
	{
		return (std.kw._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.qf._Node* AllocateNmtFileInfoListNodes(uint _Count, uint h)
	{
		// Two links and an NMT_FILEINFO of 196 bytes.
		return (std.qf._Node*)@new(checked(_Count * 204u));
	}

	internal static unsafe std.ky._Node* AllocateRecFileDataListNodes(uint _Count, uint h)
	{
		// Two links and a CRecFileData of 32 bytes.
		return (std.ky._Node*)@new(checked(_Count * 40u));
	}

	// map<__int64, list<CString>>: tree iterator {proxy, next, node}, pair<iterator, bool> is 16 bytes.

	internal static unsafe void ConstructIterator(std.na* b)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
	}

	/// <summary>
	/// pair<iterator, bool>: the iterator is copied into the first 12 bytes, the flag goes to +12.
	/// </summary>
	internal static unsafe void ConstructPair(std.nc* b, std.mx* _Val1, bool* _Val2)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		AssignIterator((std.mx*)b, _Val1);
		*(bool*)((nint)b + 12) = *_Val2;
	}

	internal static unsafe void ConstructPairFrom(std.nc* b, std.mx* _Val1, bool* _Val2)
	{
		ConstructPair(b, _Val1, _Val2);
	}

	/// <summary>
	/// Copy-constructs a list of CStrings {proxy, head, size}: a new proxy and head node, then one
	/// 12-byte node {next, prev, CString} per source element, appended in order.
	/// </summary>
	internal static unsafe void ConstructCopy(std.ng* b, std.ng* _Right)
	{
		ConstructContainerBase((std._Container_base12*)b);
		int head = (int)@new(12u);
		*(int*)head = head;
		*(int*)(head + 4) = head;
		*(int*)((nint)b + 4) = head;
		*(int*)((nint)b + 8) = 0;
		int end = *(int*)((nint)_Right + 4);
		for (int node = *(int*)end; node != end; node = *(int*)node)
		{
			int ptr = (int)@new(12u);
			CStringConstruct((ATL.bv*)(ptr + 8), (ATL.bv*)(node + 8));
			int prev = *(int*)(head + 4);
			*(int*)ptr = head;
			*(int*)(ptr + 4) = prev;
			*(int*)prev = ptr;
			*(int*)(head + 4) = ptr;
			*(int*)((nint)b + 8) = *(int*)((nint)b + 8) + 1;
		}
	}

	/// <summary>
	/// Destroys a list of CStrings: each string and node, then the head node and the proxy.
	/// </summary>
	internal static unsafe void DestroyList(std.ng* b)
	{
		int head = *(int*)((nint)b + 4);
		if (head != 0)
		{
			Clear(b);
			delete((void*)head);
		}
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = 0;
		DestroyContainerBase((std._Container_base12*)b);
	}

	/// <summary>
	/// Tree nodes of this map are 48 bytes: links at 0/4/8, the 24-byte pair at +16, colour +40,
	/// nil flag +41.
	/// </summary>
	internal static unsafe std.ns._Node* AllocateStrListMapNodes(uint _Count, uint __unnamed001)
	{
		return (std.ns._Node*)@new(checked(_Count * 48u));
	}

	internal static unsafe void ConstructValue(std.ny* _Alval, std.ni* _Pdest, std.ni* _Src)
	{
		if (_Pdest != null)
		{
			*(long*)_Pdest = *(long*)_Src;
			ConstructCopy((std.ng*)((nint)_Pdest + 8), (std.ng*)((nint)_Src + 8));
		}
	}

	internal static unsafe void ConstructValue(std.ny* _Alval, std.ni* _Pdest, std.my* _Src)
	{
		ConstructValue(_Alval, _Pdest, (std.ni*)_Src);
	}

	// Lists {proxy, head, size} with nodes {next, prev, value}; iterators {proxy, next, node}.

	internal static unsafe void ConstructIterator(std.ow* b, std.pb._Node* _Pnode, std.pa* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
	}

	internal static unsafe void ConstructIterator(std.ok* b, std.oz._Node* _Pnode, std.oy* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
	}

	internal static unsafe _fileinfo_ex_t* DereferenceIterator(std.oj* b)
	{
		return (_fileinfo_ex_t*)(*(int*)((nint)b + 8) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.oj* b, std.oj* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	/// <summary>
	/// clear(): the head is relinked to itself and the size zeroed, then every node is freed.
	/// </summary>
	internal static unsafe void Clear(std.oo* b)
	{
		Clear((std.rg*)b);
	}

	internal static unsafe void IncrementIterator(std.oj* b)
	{
		*(int*)((nint)b + 8) = *(int*)(*(int*)((nint)b + 8));
	}

	/// <summary>
	/// Node of list<_fileinfo_ex_t>: two links and the 325-byte value, padded to 336 bytes.
	/// </summary>
	internal static unsafe std.oz._Node* AllocateFileInfoListNodes(uint _Count, uint __unnamed001)
	{
		return (std.oz._Node*)@new(checked(_Count * 336u));
	}

	internal static unsafe std.pb._Node* AllocateEventInfoListNodes(uint _Count, uint __unnamed001)
	{
		return (std.pb._Node*)@new(checked(_Count * 12u));
	}

	/// <summary>
	/// clear() of list<NMT_FILEINFO>: each value is destroyed before its node is freed.
	/// </summary>
	internal static unsafe void Clear(std.qa* b)
	{
		int head = *(int*)((nint)b + 4);
		int node = *(int*)head;
		*(int*)head = head;
		*(int*)(head + 4) = head;
		*(int*)((nint)b + 8) = 0;
		while (node != head)
		{
			int next = *(int*)node;
			DestroyNmtFileInfo((NMT_FILEINFO*)(node + 8));
			delete((void*)node);
			node = next;
		}
	}

	/// <summary>
	/// clear() of list<CMetaItem*>: the nodes are freed, the items they point to are not.
	/// </summary>
	internal static unsafe void Clear(std.jd* b)
	{
		Clear((std.rg*)b);
	}

	internal static unsafe CRecFileData* DereferenceIterator(std.jz* b)
	{
		return (CRecFileData*)(*(int*)((nint)b + 8) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.jz* b, std.jz* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	internal static unsafe NMT_FILEINFO* DereferenceIterator(std.pu* b)
	{
		return (NMT_FILEINFO*)(*(int*)((nint)b + 8) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.pu* b, std.pu* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	internal static unsafe CMetaItem** DereferenceIterator(std.lj* b)
	{
		return (CMetaItem**)(*(int*)((nint)b + 8) + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.lj* b, std.lj* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	/// <summary>
	/// string::assign(_Right, _Roff, _Count) on {proxy, 16-byte buffer or pointer, size +20,
	/// capacity +24}. A longer text than the capacity gets a new heap block (at least half again
	/// the old capacity); assigning a string to itself keeps the chosen part in place.
	/// </summary>
	internal static unsafe std.bx* AssignString(std.bx* b, std.bx* _Right, uint _Roff, uint _Count)
	{
		uint num = (uint)(*(int*)((nint)_Right + 20)) - _Roff;
		if (_Count < num)
		{
			num = _Count;
		}
		sbyte* src = GetStringChars(_Right) + _Roff;
		uint cap = (uint)(*(int*)((nint)b + 24));
		if (b != _Right && cap < num)
		{
			uint newcap = num | 15u;
			if (newcap < cap + cap / 2u)
			{
				newcap = cap + cap / 2u;
			}
			int ptr = (int)@new(newcap + 1u);
			if (16u <= cap)
			{
				delete((void*)(*(int*)((nint)b + 4)));
			}
			*(int*)((nint)b + 4) = ptr;
			*(int*)((nint)b + 24) = (int)newcap;
		}
		sbyte* dest = GetStringChars(b);
		MoveChars(dest, src, num);
		*(int*)((nint)b + 20) = (int)num;
		dest[num] = 0;
		return b;
	}

	/// <summary>
	/// The part of the pair whose first member is a CString: destroying it destroys that string.
	/// </summary>
	internal static unsafe void Destroy(std.vk* pThis)
	{
		CStringDestruct((ATL.bv*)pThis);
	}

	internal static unsafe void Destroy(std.vo* pThis)
	{
		CStringDestruct((ATL.bv*)pThis);
	}

	// vector<_playfile_t> {proxy, first, last, end, allocator}, 168-byte elements.

	internal static unsafe _playfile_t* ElementAt(std.wq* b, uint _Pos)
	{
		return (_playfile_t*)(*(int*)((nint)b + 4) + (int)(_Pos * 168u));
	}

	/// <summary>
	/// clear(): the elements hold no resources, so last goes back to first and the storage stays.
	/// </summary>
	internal static unsafe void Clear(std.wq* b)
	{
		*(int*)((nint)b + 8) = *(int*)((nint)b + 4);
	}

	// Tree destructors: tree {proxy, ?, head +8, size +12}, nodes {left, parent, right, value...}.
	// The subtree from the root (head->parent) is erased, the head node freed, then the proxy.

	internal static unsafe void TidyTree(std.wx* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseSubtree(b, (std.abo._Node*)(*(int*)(head + 4)));
		*(int*)((nint)b + 12) = 0;
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		DestroyContainer((std.adm*)b);
	}

	/// <summary>
	/// set<CString>: nodes hold the string at +12, colour +16, nil flag +17.
	/// </summary>
	internal static unsafe void TidyTree(std.xr* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseStringSet(*(int*)(head + 4));
		*(int*)((nint)b + 12) = 0;
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		DestroyContainer((std.adn*)b);
	}

	internal static unsafe void TidyTree(std.xs* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseSubtree(b, (std.abx._Node*)(*(int*)(head + 4)));
		*(int*)((nint)b + 12) = 0;
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		DestroyContainer((std.ado*)b);
	}

	internal static unsafe void TidyTree(std.xw* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseSubtree(b, (std.acf._Node*)(*(int*)(head + 4)));
		*(int*)((nint)b + 12) = 0;
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		DestroyContainer((std.adp*)b);
	}

	internal static unsafe void TidyTree(std.ye* b)
	{
		int head = *(int*)((nint)b + 8);
		EraseSubtree(b, (std.acr._Node*)(*(int*)(head + 4)));
		*(int*)((nint)b + 12) = 0;
		delete((void*)head);
		*(int*)((nint)b + 8) = 0;
		DestroyContainer((std.adq*)b);
	}

	internal static unsafe void DecrementIterator(std.ze* b)
	{
		*(int*)((nint)b + 8) = *(int*)(*(int*)((nint)b + 8) + 4);
	}

	// vector<EVG_REPORT_T> {proxy, first +4, last +8, end +12, allocator +16}, 32-byte elements.

	internal static unsafe void ConstructIterator(std.agj* b, EVG_REPORT_T* _Parg, std._Container_base12* _Pvector)
	{
		*(int*)b = _Pvector != null ? *(int*)_Pvector : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Parg;
	}

	/// <summary>
	/// Makes room for _Count more reports: when the size would pass the capacity, the storage
	/// moves to a block of the ReportVectorGrowTo size and the old block is freed.
	/// </summary>
	internal static unsafe void Reserve(std.age* b, uint _Count)
	{
		uint size = ReportVectorSize(b);
		if (ReportVectorCapacity(b) < size + _Count)
		{
			uint cap = ReportVectorGrowTo(b, size + _Count);
			EVG_REPORT_T* ptr = AllocateReports(cap, 0u);
			EVG_REPORT_T* first = (EVG_REPORT_T*)(*(int*)((nint)b + 4));
			ReportVectorMoveRange(b, first, (EVG_REPORT_T*)(*(int*)((nint)b + 8)), ptr);
			if (first != null)
			{
				OrphanAllIterators((std._Container_base12*)b);
				delete((void*)first);
			}
			*(int*)((nint)b + 12) = (int)ptr + (int)(cap * 32u);
			*(int*)((nint)b + 8) = (int)ptr + (int)(size * 32u);
			*(int*)((nint)b + 4) = (int)ptr;
		}
	}

	/// <summary>
	/// Orphans the iterators on the proxy's chain (+4, linked through +4) whose element pointer
	/// lies in [_First, _Last].
	/// </summary>
	internal static unsafe void OrphanRange(std.age* b, uint _First, uint _Last)
	{
		OrphanIteratorRange(b, _First, _Last);
	}

	internal static unsafe void CheckCompatible(std.agj* b, std.agj* _Right)
	{
		CheckSameContainer(b, _Right);
	}

	internal static unsafe void Construct(std.agf* b, int _Ptr, int _Val)
	{
		if (_Ptr != 0)
		{
			Buffer.MemoryCopy((void*)_Val, (void*)_Ptr, 32, 32);
		}
	}

	internal static unsafe void Construct(std.agf* b, int _Ptr, EVG_REPORT_T* _Val)
	{
		Construct(b, _Ptr, (int)_Val);
	}

	internal static unsafe EVG_REPORT_T* AllocateReports(uint _Count, uint __unnamed001)
	{
		return (EVG_REPORT_T*)@new(checked(_Count * 32u));
	}

	/// <summary>
	/// Copies the reports of [_First, _Last) into raw storage at _Dest and returns its new end.
	/// </summary>
	internal static unsafe EVG_REPORT_T* UninitializedMove(EVG_REPORT_T* _First, EVG_REPORT_T* _Last, EVG_REPORT_T* _Dest, std.agf* _Al, uint __unnamed004, std._Nonscalar_ptr_iterator_tag __unnamed005)
	{
		for (; _First != _Last; _First = (EVG_REPORT_T*)((nint)_First + 32))
		{
			Construct(_Al, (int)_Dest, (int)_First);
			_Dest = (EVG_REPORT_T*)((nint)_Dest + 32);
		}
		return _Dest;
	}

	// deque<tagMetaDataFrameMain*> {proxy, map +4, mapsize +8, offset +12, size +16}: blocks of
	// four pointers; element n of the map sits in block n / 4 (wrapping at mapsize), slot n % 4.
	// Its iterator is {owner, next, offset}: the containers here carry no proxy (ConstructContainerBase leaves the
	// word 0), so the owner word holds the deque itself.

	/// <summary>
	/// push_back. When a new block would be needed and the map has no spare entry, the map grows
	/// (8 entries, then doubling) with the first block moved to entry 0.
	/// </summary>
	internal static unsafe void PushBack(std.agd* b, tagMetaDataFrameMain** _Val)
	{
		uint off = (uint)(*(int*)((nint)b + 12) + *(int*)((nint)b + 16));
		uint mapsize = (uint)(*(int*)((nint)b + 8));
		if ((off & 3u) == 0u && mapsize <= ((uint)(*(int*)((nint)b + 16)) + 4u) / 4u)
		{
			uint newsize = mapsize != 0u ? mapsize * 2u : 8u;
			tagMetaDataFrameMain*** map = (tagMetaDataFrameMain***)(*(int*)((nint)b + 4));
			tagMetaDataFrameMain*** newmap = AllocateMetaFrameMap(newsize, 0u);
			uint first = mapsize != 0u ? (uint)(*(int*)((nint)b + 12)) / 4u % mapsize : 0u;
			tagMetaDataFrameMain*** end = MoveMetaFrameMap((tagMetaDataFrameMain***)((nint)map + (int)(first * 4u)), (tagMetaDataFrameMain***)((nint)map + (int)(mapsize * 4u)), newmap, null);
			end = MoveMetaFrameMap(map, (tagMetaDataFrameMain***)((nint)map + (int)(first * 4u)), end, null);
			tagMetaDataFrameMain** empty = null;
			FillMetaFrameMap(end, newsize - mapsize, &empty);
			if (map != null)
			{
				delete((void*)map);
			}
			*(int*)((nint)b + 4) = (int)newmap;
			*(int*)((nint)b + 8) = (int)newsize;
			*(int*)((nint)b + 12) = (int)((uint)(*(int*)((nint)b + 12)) & 3u);
			off = (uint)(*(int*)((nint)b + 12) + *(int*)((nint)b + 16));
			mapsize = newsize;
		}
		uint block = off / 4u;
		if (mapsize <= block)
		{
			block -= mapsize;
		}
		int* slot = (int*)(*(int*)((nint)b + 4) + (int)(block * 4u));
		if (*slot == 0)
		{
			*slot = (int)AllocateMetaFrames(4u, 0u);
		}
		*(int*)(*slot + (int)((off & 3u) * 4u)) = *(int*)_Val;
		*(int*)((nint)b + 16) = *(int*)((nint)b + 16) + 1;
	}

	/// <summary>
	/// front(): the element at the deque's offset.
	/// </summary>
	internal static unsafe tagMetaDataFrameMain** Front(std.agd* b)
	{
		uint off = (uint)(*(int*)((nint)b + 12));
		uint block = off / 4u;
		if ((uint)(*(int*)((nint)b + 8)) <= block)
		{
			block -= (uint)(*(int*)((nint)b + 8));
		}
		return (tagMetaDataFrameMain**)(*(int*)(*(int*)((nint)b + 4) + (int)(block * 4u)) + (int)((off & 3u) * 4u));
	}

	internal static unsafe void ThrowLengthError(std.agd* b)
	{
		throw new InvalidOperationException("deque<T> too long");
	}

	internal static unsafe tagMetaDataFrameMain** DereferenceIterator(std.ags* b)
	{
		int deque = *(int*)b;
		uint off = (uint)(*(int*)((nint)b + 8));
		uint block = off / 4u;
		if ((uint)(*(int*)(deque + 8)) <= block)
		{
			block -= (uint)(*(int*)(deque + 8));
		}
		return (tagMetaDataFrameMain**)(*(int*)(*(int*)(deque + 4) + (int)(block * 4u)) + (int)((off & 3u) * 4u));
	}

	internal static unsafe void ConstructIterator(std.ags* b, uint _Off, std._Container_base12* _Pdeque)
	{
		*(int*)b = (int)_Pdeque;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Off;
	}

	internal static unsafe tagMetaDataFrameMain** AllocateMetaFrames(uint _Count, uint __unnamed001)
	{
		return (tagMetaDataFrameMain**)@new(checked(_Count * 4u));
	}

	internal static unsafe tagMetaDataFrameMain*** AllocateMetaFrameMap(uint _Count, uint __unnamed001)
	{
		return (tagMetaDataFrameMain***)@new(checked(_Count * 4u));
	}

	/// <summary>
	/// Moves map entries (plain pointers) as one block copy; returns the end of the destination.
	/// </summary>
	internal static unsafe tagMetaDataFrameMain*** UninitializedMove(tagMetaDataFrameMain*** _First, tagMetaDataFrameMain*** _Last, tagMetaDataFrameMain*** _Dest, std.agt* _Al, std._Scalar_ptr_iterator_tag __unnamed004)
	{
		uint count = (uint)((nint)_Last - (nint)_First) / 4u;
		memmove((void*)_Dest, (void*)_First, count * 4u);
		return (tagMetaDataFrameMain***)((nint)_Dest + (int)(count * 4u));
	}

	// list<CPlayBackMedia*> iterators {proxy, next, node} and their reverse_iterator wrappers.

	/// <summary>
	/// Destroys the reverse iterator's base iterator. Iterators are never put on a chain (see AssignIteratorBase),
	/// so it only drops the owner.
	/// </summary>
	internal static unsafe void DestroyIterator(std.agy* b)
	{
		OrphanIterator((std._Iterator_base12*)b);
	}

	internal static unsafe void ConstructIterator(std.agy* b, std.agy* h)
	{
		*(int*)b = 0;
		*(int*)((nint)b + 4) = 0;
		AssignIterator((std.ic*)b, (std.ic*)h);
	}

	internal static unsafe void DecrementIterator(std.ic* b)
	{
		*(int*)((nint)b + 8) = *(int*)(*(int*)((nint)b + 8) + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.agy* _Left, std.agy* _Right)
	{
		return *(int*)((nint)_Left + 8) == *(int*)((nint)_Right + 8);
	}

	// list<_time_record> iterators {proxy, next, node}; nodes {next, prev, 24-byte record}.

	internal static unsafe void ConstructIterator(std.ahb* b, std.acv._Node* _Pnode, std.abj* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
	}

	internal static unsafe _time_record* DereferenceIterator(std.aen* b)
	{
		return (_time_record*)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe void IncrementIterator(std.aen* b)
	{
		*(int*)((nint)b + 8) = *(int*)(*(int*)((nint)b + 8));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.aen* b, std.aen* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.ze* b, std.ze* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	// Unlinks from the container's proxy chain (as OrphanAllIterators walks it) every iterator whose pointer at offset 8
	// lies in [_First, _Last].
	static unsafe void OrphanIteratorRange(void* cont, uint _First, uint _Last)
	{
		int proxy = *(int*)cont;
		if (proxy == 0)
		{
			return;
		}
		int* pnext = (int*)(proxy + 4);
		while (*pnext != 0)
		{
			int it = *pnext;
			uint ptr = *(uint*)(it + 8);
			if (ptr < _First || _Last < ptr)
			{
				pnext = (int*)(it + 4);
			}
			else
			{
				*(int*)it = 0;
				*pnext = *(int*)(it + 4);
			}
		}
	}

	// Iterators compare only within one container: both must carry the same proxy word.
	static unsafe void CheckSameContainer(void* b, void* _Right)
	{
		if (*(int*)b != *(int*)_Right)
		{
			throw new InvalidOperationException("vector iterators incompatible");
		}
	}

	// Iterator constructors {proxy, next iterator, pointer}: the owner is the container's proxy word (as AssignIteratorBase copies it).
	internal static unsafe std.jm* ConstructIterator(std.jm* b, sbyte* _Parg, std._Container_base12* _Pstring)
	{
		*(int*)b = _Pstring != null ? *(int*)_Pstring : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Parg;
		return b;
	}

	internal static unsafe std.aak* ConstructIterator(std.aak* b, _time_record* _Parg, std._Container_base12* _Pvector)
	{
		*(int*)b = _Pvector != null ? *(int*)_Pvector : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Parg;
		return b;
	}

	internal static unsafe std.vw* ConstructIterator(std.vw* b, std.abf._Node* _Pnode, std.abg* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.wa* ConstructIterator(std.wa* b, std.acl._Node* _Pnode, std.acm* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.aap* ConstructIterator(std.aap* b, std.act._Node* _Pnode, std.abe* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.wo* ConstructIterator(std.wo* b, std.abo._Node* _Pnode, std.abp* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.aaq* ConstructIterator(std.aaq* b, std.acy._Node* _Pnode, std.abq* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.uz* ConstructIterator(std.uz* b, std.abx._Node* _Pnode, std.aby* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.aat* ConstructIterator(std.aat* b, std.adc._Node* _Pnode, std.aca* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.vl* ConstructIterator(std.vl* b, std.acf._Node* _Pnode, std.acg* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.aav* ConstructIterator(std.aav* b, std.adg._Node* _Pnode, std.ach* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.vr* ConstructIterator(std.vr* b, std.acj._Node* _Pnode, std.aci* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	internal static unsafe std.aaw* ConstructIterator(std.aaw* b, std.adi._Node* _Pnode, std.aco* _Plist)
	{
		*(int*)b = _Plist != null ? *(int*)_Plist : 0;
		*(int*)((nint)b + 4) = 0;
		*(int*)((nint)b + 8) = (int)_Pnode;
		return b;
	}

	// Dereference: list nodes keep the value at offset 8, tree nodes at 12, vector iterators point at it.
	internal static unsafe CPlayBackMedia** DereferenceIterator(std.ic* b)
	{
		return (CPlayBackMedia**)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe _camdatarem_info_t** DereferenceIterator(std.vq* b)
	{
		return (_camdatarem_info_t**)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe CUserEventManulaRecord** DereferenceIterator(std.vv* b)
	{
		return (CUserEventManulaRecord**)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe _bookmark_info* DereferenceIterator(std.vz* b)
	{
		return (_bookmark_info*)(*(int*)((nint)b + 8) + 8);
	}

	internal static unsafe std.xt* DereferenceIterator(std.uy* b)
	{
		return (std.xt*)(*(int*)((nint)b + 8) + 12);
	}

	internal static unsafe std.xx* DereferenceIterator(std.vi* b)
	{
		return (std.xx*)(*(int*)((nint)b + 8) + 12);
	}

	internal static unsafe _timefile_t* DereferenceIterator(std.vc* b)
	{
		return (_timefile_t*)(*(int*)((nint)b + 8));
	}

	internal static unsafe _time_record* DereferenceIterator(std.aak* b)
	{
		return (_time_record*)(*(int*)((nint)b + 8));
	}

	// Increment of a 24-byte vector iterator.
	internal static unsafe void IncrementIterator(std.aak* b)
	{
		*(int*)((nint)b + 8) = *(int*)((nint)b + 8) + 24;
	}

	// Equality: the same node or element.
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.uy* b, std.uy* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.ic* b, std.ic* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.uu* b, std.uu* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.vi* b, std.vi* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.vq* b, std.vq* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.vv* b, std.vv* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.vz* b, std.vz* _Right)
	{
		return *(int*)((nint)b + 8) == *(int*)((nint)_Right + 8);
	}

	// Compatibility checks that run before two vector iterators are compared.
	internal static unsafe void CheckCompatible(std.vc* b, std.vc* _Right)
	{
		CheckSameContainer(b, _Right);
	}

	internal static unsafe void CheckCompatible(std.ws* b, std.ws* _Right)
	{
		CheckSameContainer(b, _Right);
	}

	internal static unsafe void CheckCompatible(std.aak* b, std.aak* _Right)
	{
		CheckSameContainer(b, _Right);
	}

	// Element construction in place: a plain copy of the element's bytes.
	internal static unsafe void ConstructValue(std.ys* _Alval, int _Pdest, int _Src)
	{
		if (_Pdest != 0)
		{
			Buffer.MemoryCopy((void*)_Src, (void*)_Pdest, 168, 168);
		}
	}

	internal static unsafe void ConstructValue(std.ys* _Alval, int _Pdest, _playfile_t* _Src)
	{
		ConstructValue(_Alval, _Pdest, (int)_Src);
	}

	internal static unsafe void ConstructValue(std.zg* _Alval, int _Pdest, int _Src)
	{
		if (_Pdest != 0)
		{
			Buffer.MemoryCopy((void*)_Src, (void*)_Pdest, 192, 192);
		}
	}

	internal static unsafe void ConstructValue(std.zg* _Alval, int _Pdest, _timefile_t* _Src)
	{
		ConstructValue(_Alval, _Pdest, (int)_Src);
	}

	internal static unsafe void ConstructValue(std.yv* _Alval, int _Pdest, int _Src)
	{
		if (_Pdest != 0)
		{
			Buffer.MemoryCopy((void*)_Src, (void*)_Pdest, 24, 24);
		}
	}

	internal static unsafe void ConstructValue(std.yv* _Alval, int _Pdest, _time_record* _Src)
	{
		ConstructValue(_Alval, _Pdest, (int)_Src);
	}

	internal static unsafe void ConstructValue(std.yv* _Alval, _time_record* _Pdest, _time_record* _Src)
	{
		ConstructValue(_Alval, (int)_Pdest, (int)_Src);
	}

	// push_back's room check: when fewer than _Count free slots remain, the storage moves to a block of the
	// grown capacity, the elements are copied over, the old block is freed and all iterators are orphaned.
	internal static unsafe void Reserve(std.wq* b, uint _Count)
	{
		int first = *(int*)((nint)b + 4);
		uint size = GetSize(b);
		uint capacity = (uint)((*(int*)((nint)b + 12) - first) / 168);
		if (capacity < size + _Count)
		{
			uint newCapacity = GrowTo(b, size + _Count);
			int ptr = (int)Allocate((std.ys*)((nint)b + 16), newCapacity);
			for (uint i = 0; i < size; i++)
			{
				ConstructValue((std.ys*)((nint)b + 16), ptr + (int)(i * 168), first + (int)(i * 168));
			}
			if (first != 0)
			{
				Deallocate((std.ys*)((nint)b + 16), (_playfile_t*)first, capacity);
			}
			OrphanAllIterators((std._Container_base12*)b);
			*(int*)((nint)b + 12) = ptr + (int)(newCapacity * 168);
			*(int*)((nint)b + 8) = ptr + (int)(size * 168);
			*(int*)((nint)b + 4) = ptr;
		}
	}

	internal static unsafe void Reserve(std.xu* b, uint _Count)
	{
		int first = *(int*)((nint)b + 4);
		uint size = GetSize(b);
		uint capacity = GetCapacity(b);
		if (capacity < size + _Count)
		{
			uint newCapacity = GrowTo(b, size + _Count);
			int ptr = (int)Allocate((std.zg*)((nint)b + 16), newCapacity);
			for (uint i = 0; i < size; i++)
			{
				ConstructValue((std.zg*)((nint)b + 16), ptr + (int)(i * 192), first + (int)(i * 192));
			}
			if (first != 0)
			{
				DestroyRange(b, (_timefile_t*)first, (_timefile_t*)(*(int*)((nint)b + 8)));
				Deallocate((std.zg*)((nint)b + 16), (_timefile_t*)first, capacity);
			}
			OrphanAllIterators((std._Container_base12*)b);
			*(int*)((nint)b + 12) = ptr + (int)(newCapacity * 192);
			*(int*)((nint)b + 8) = ptr + (int)(size * 192);
			*(int*)((nint)b + 4) = ptr;
		}
	}

	internal static unsafe void Reserve(std.wj* b, uint _Count)
	{
		int first = *(int*)((nint)b + 4);
		uint size = (uint)((*(int*)((nint)b + 8) - first) / 24);
		uint capacity = GetCapacity(b);
		if (capacity < size + _Count)
		{
			uint newCapacity = GrowTo(b, size + _Count);
			int ptr = (int)Allocate((std.yv*)((nint)b + 16), newCapacity);
			for (uint i = 0; i < size; i++)
			{
				ConstructValue((std.yv*)((nint)b + 16), ptr + (int)(i * 24), first + (int)(i * 24));
			}
			if (first != 0)
			{
				DestroyRange(b, (_time_record*)first, (_time_record*)(*(int*)((nint)b + 8)));
				Deallocate((std.yv*)((nint)b + 16), (_time_record*)first, capacity);
			}
			OrphanAllIterators((std._Container_base12*)b);
			*(int*)((nint)b + 12) = ptr + (int)(newCapacity * 24);
			*(int*)((nint)b + 8) = ptr + (int)(size * 24);
			*(int*)((nint)b + 4) = ptr;
		}
	}

	// push_back's iterator invalidation for the slots it is about to fill.
	internal static unsafe void OrphanRange(std.wq* b, uint _First, uint _Last)
	{
		OrphanIteratorRange(b, _First, _Last);
	}

	internal static unsafe void OrphanRange(std.xu* b, uint _First, uint _Last)
	{
		OrphanIteratorRange(b, _First, _Last);
	}

	internal static unsafe void OrphanRange(std.wj* b, uint _First, uint _Last)
	{
		OrphanIteratorRange(b, _First, _Last);
	}

	// Allocation of _Count elements or nodes (node = links + value, rounded to 4 bytes).
	internal static unsafe std.acv._Node* AllocateTimeRecordListNodes(uint _Count, uint _Unnamed)
	{
		return (std.acv._Node*)@new(checked(_Count * 32u));
	}

	internal static unsafe std.acy._Node* AllocateMetadataHeaderListNodes(uint _Count, uint _Unnamed)
	{
		return (std.acy._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.adc._Node* AllocateIntListNodes(uint _Count, uint _Unnamed)
	{
		return (std.adc._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.adg._Node* AllocateThumbnailListNodes(uint _Count, uint _Unnamed)
	{
		return (std.adg._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.acj._Node* AllocateCamDataRemListNodes(uint _Count, uint _Unnamed)
	{
		return (std.acj._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.acl._Node* AllocateBookmarkListNodes(uint _Count, uint _Unnamed)
	{
		return (std.acl._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe std.adi._Node* AllocateTimeRecReqListNodes(uint _Count, uint _Unnamed)
	{
		return (std.adi._Node*)@new(checked(_Count * 12u));
	}

	internal static unsafe _playfile_t* AllocatePlayFiles(uint _Count, uint _Unnamed)
	{
		return (_playfile_t*)@new(checked(_Count * 168u));
	}

	internal static unsafe _time_record* AllocateTimeRecords(uint _Count, uint _Unnamed)
	{
		return (_time_record*)@new(checked(_Count * 24u));
	}

	internal static unsafe std.abo._Node* AllocatePlainMapNodes(uint _Count, uint _Unnamed)
	{
		return (std.abo._Node*)@new(checked(_Count * 24u));
	}

	internal static unsafe std.abr._Node* AllocateStringSetNodes(uint _Count, uint _Unnamed)
	{
		return (std.abr._Node*)@new(checked(_Count * 20u));
	}

	internal static unsafe std.abx._Node* AllocateStringMapNodes(uint _Count, uint _Unnamed)
	{
		return (std.abx._Node*)@new(checked(_Count * 40u));
	}

	internal static unsafe _timefile_t* AllocateTimeFiles(uint _Count, uint _Unnamed)
	{
		return (_timefile_t*)@new(checked(_Count * 192u));
	}

	internal static unsafe std.acf._Node* AllocateStringPairMapNodes(uint _Count, uint _Unnamed)
	{
		return (std.acf._Node*)@new(checked(_Count * 24u));
	}

	internal static unsafe uint* AllocateUInts(uint _Count, uint _Unnamed)
	{
		return (uint*)@new(checked(_Count * 4u));
	}

	internal static unsafe std.acr._Node* AllocatePlainSetNodes(uint _Count, uint _Unnamed)
	{
		return (std.acr._Node*)@new(checked(_Count * 20u));
	}

	// Tree values keyed by a CString at offset 0 (the map pairs vg/vj destroy the same way): destroying one
	// releases the key's characters; the rest of the value holds no resources.
	internal static unsafe void DestroyValue(std.abt* _Alval, std.xt* _Pdest)
	{
		CStringDestruct((ATL.bv*)_Pdest);
	}

	internal static unsafe void DestroyValue(std.acb* _Alval, std.xx* _Pdest)
	{
		CStringDestruct((ATL.bv*)_Pdest);
	}

	static unsafe void EraseStringSet(int node)
	{
		while (*(sbyte*)(node + 17) == 0)
		{
			EraseStringSet(*(int*)(node + 8));
			int next = *(int*)node;
			CStringDestruct((ATL.bv*)(node + 12));
			delete((void*)node);
			node = next;
		}
	}

	// Copies the subtree of _Rootnode (set<CString> nodes as in TidyTree) below _Wherenode; nil links become
	// the destination head.
	static unsafe int CopySetNodes(int head, int _Rootnode, int _Wherenode)
	{
		if (*(sbyte*)(_Rootnode + 17) != 0)
		{
			return head;
		}
		int node = (int)AllocateStringSetNodes(1u, 0);
		*(int*)node = head;
		*(int*)(node + 4) = _Wherenode;
		*(int*)(node + 8) = head;
		CStringConstruct((ATL.bv*)(node + 12), (ATL.bv*)(_Rootnode + 12));
		*(sbyte*)(node + 16) = *(sbyte*)(_Rootnode + 16);
		*(sbyte*)(node + 17) = 0;
		*(int*)node = CopySetNodes(head, *(int*)_Rootnode, node);
		*(int*)(node + 8) = CopySetNodes(head, *(int*)(_Rootnode + 8), node);
		return node;
	}

	// Fills the empty tree b {proxy, comparator, head 8, size 12} with a copy of _Right's nodes and fixes the
	// head links: parent = root, left = leftmost, right = rightmost.
	static unsafe void CopySetTree(std.xr* b, std.xr* _Right)
	{
		int head = *(int*)((nint)b + 8);
		int root = CopySetNodes(head, *(int*)(*(int*)((nint)_Right + 8) + 4), head);
		*(int*)(head + 4) = root;
		*(int*)((nint)b + 12) = *(int*)((nint)_Right + 12);
		int lmost = head;
		int rmost = head;
		if (root != head)
		{
			for (lmost = root; *(sbyte*)(*(int*)lmost + 17) == 0; lmost = *(int*)lmost)
			{
			}
			for (rmost = root; *(sbyte*)(*(int*)(rmost + 8) + 17) == 0; rmost = *(int*)(rmost + 8))
			{
			}
		}
		*(int*)head = lmost;
		*(int*)(head + 8) = rmost;
	}

	// Tree assignment (set::operator= calls it): drop b's nodes, then copy _Right's.
	internal static unsafe void Assign(std.xr* b, std.xr* _Right)
	{
		if (b != _Right)
		{
			int head = *(int*)((nint)b + 8);
			OrphanAllIterators((std._Container_base12*)b);
			EraseStringSet(*(int*)(head + 4));
			*(int*)(head + 4) = head;
			*(int*)head = head;
			*(int*)(head + 8) = head;
			*(int*)((nint)b + 12) = 0;
			CopySetTree(b, _Right);
		}
	}

	// Tree copy constructor: own proxy and comparator, a fresh head node (black, nil), then the copy.
	internal static unsafe void ConstructCopy(std.xr* b, std.xr* _Right)
	{
		ConstructContainerBase((std._Container_base12*)b);
		*(sbyte*)((nint)b + 4) = *(sbyte*)((nint)_Right + 4);
		int head = (int)AllocateStringSetNodes(1u, 0);
		*(int*)head = head;
		*(int*)(head + 4) = head;
		*(int*)(head + 8) = head;
		*(sbyte*)(head + 16) = 1;
		*(sbyte*)(head + 17) = 1;
		*(int*)((nint)b + 8) = head;
		*(int*)((nint)b + 12) = 0;
		CopySetTree(b, _Right);
	}

	// The filebuf's one-character putback: the get area (first +4, next +8, end +12, as StreambufEback/StreambufGptr read it)
	// becomes the wide-character slot at offset 72 alone.
	internal static unsafe void SetPutbackArea(std.ya* b)
	{
		int slot = (int)((nint)b + 72);
		*(int*)((nint)b + 4) = slot;
		*(int*)((nint)b + 8) = slot;
		*(int*)((nint)b + 12) = slot + 2;
	}
}
